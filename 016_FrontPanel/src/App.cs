using Android.App;
using Android.Runtime;
using Autofac;
using WebServices;
using WebServices.Implementations;
using WebServices.Interfaces;

using System;
using System.Collections.Generic;
using FrontPanel.Fragments.BaseFragments;

namespace FrontPanel
{
    [Application]
    public class App : Application
    {
        /// <summary>
        /// Assigned in OnCreate; resolving from it before then fails because it is still null.
        /// </summary>
        public static IContainer Container { get; set; }

        /// <summary>
        /// Runtime constructor Xamarin.Android needs to create the managed Application from its
        /// Java peer.
        /// </summary>
        public App(IntPtr h, JniHandleOwnership jho) : base(h, jho)
        {

        }

        /// <summary>
        /// Every service is a single instance, so all screens resolving the same interface share
        /// one object and its session state.
        /// </summary>
        public override void OnCreate()
        {
            // Registrations must all come before Build; anything registered afterwards is not in
            // the container.
            var containerBuilder = new ContainerBuilder();

            // Register our top-level web services classes as including all of their interfaces
            // Register as single instance only. We maintain ivars that maintain session state,
            // so that every instance has to receive the same instance
            containerBuilder.RegisterType<IncuCycteWsStandard>().As<IIncuCyteWsStandard>().SingleInstance();

            containerBuilder.RegisterType<DashboardService>().As<IDashboardService>().SingleInstance();
            containerBuilder.RegisterType<FluorescenceCalibrationService>().As<IFluorescenceCalibrationService>().SingleInstance();
            containerBuilder.RegisterType<OpticsTestService>().As<IOpticsTestService>().SingleInstance();
            containerBuilder.RegisterType<AllTestsService>().As<IAllTestsService>().SingleInstance();
            containerBuilder.RegisterType<SystemStatusService>().As<ISystemStatusService>().SingleInstance();
            containerBuilder.RegisterType<SystemToolsService>().As<ISystemToolsService>().SingleInstance();
            containerBuilder.RegisterType<RaidService>().As<IRaidService>().SingleInstance();
            containerBuilder.RegisterType<SpatialCalibrationTestsService>().As<ISpatialCalibrationTestsService>().SingleInstance();

            // Now build the container.
            Container = containerBuilder.Build();

            base.OnCreate();
        }

        /// <summary>
        /// Keep a reference to fragment objects as we destroy them and re-create them. This way we can
        /// maintain ivar states in the fragment class
        /// </summary>
        public static readonly Dictionary<Type, BaseFragment> CachedFragments = new Dictionary<Type, BaseFragment>();
    }
}
