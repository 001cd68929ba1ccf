/*
 * Base for the device models: each subclass fixes its code, build type, edition, names and flags
 * as constant overrides, and the static members map between codes and models. All turns each value
 * from AllCodes into a model through ToIcModel. ToIcModelCode picks a model code from a build type
 * code and an edition code, and throws for any pair it does not accept.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    public abstract class IcModel : EnumClass
    {
        protected IcModel() { }

        private void TrackContainer() { }

        /// <summary>
        /// Return models that are not uninitialized (not known)
        /// </summary>
        public static IEnumerable<IcModel> All => AllCodes.Select(x => x.ToIcModel());


        public static IEnumerable<IcModelCode> AllCodes => TypeHelper.GetAllEnumValsExcept0<IcModelCode>();
        
        /// <summary>
        /// Switches on build type, then on edition. An Uninitialized build type returns
        /// Uninitialized without looking at the edition, and an Uninitialized edition does the same
        /// for the three known build types. LimitedFeatures is accepted only with Standard2Colors,
        /// which gives Sx1; Automation or Standard3Colors with LimitedFeatures throws, as does any
        /// enum value outside the listed cases.
        /// </summary>
        public static IcModelCode ToIcModelCode(BuildTypeCode bt, IcEditionCode ed)
        {
            switch (bt)
            {
                case BuildTypeCode.Automation:
                    switch (ed)
                    {
                        case IcEditionCode.FullFeatures:
                            return IcModelCode.Automation;
                        case IcEditionCode.LimitedFeatures:
                            throw GetEx(bt, ed);
                        case IcEditionCode.LicensingInvalid:
                            return IcModelCode.AutomationLicensingInvalid;
                        case IcEditionCode.Uninitialized:
                            return IcModelCode.Uninitialized;
                        default:
                            throw GetEx(bt, ed);
                    }
                case BuildTypeCode.Standard2Colors:
                    switch (ed)
                    {
                        case IcEditionCode.FullFeatures:
                            return IcModelCode.S3;
                        case IcEditionCode.LimitedFeatures:
                            return IcModelCode.Sx1;
                        case IcEditionCode.LicensingInvalid:
                            return IcModelCode.Standard2ColorLicensingInvalid;
                        case IcEditionCode.Uninitialized:
                            return IcModelCode.Uninitialized;
                        default:
                            throw GetEx(bt, ed);
                    }
                case BuildTypeCode.Standard3Colors:
                    switch (ed)
                    {
                        case IcEditionCode.FullFeatures:
                            return IcModelCode.S4;
                        case IcEditionCode.LimitedFeatures:
                            throw GetEx(bt, ed);
                        case IcEditionCode.LicensingInvalid:
                            return IcModelCode.Standard3ColorLicensingInvalid;
                        case IcEditionCode.Uninitialized:
                            return IcModelCode.Uninitialized;
                        default:
                            throw GetEx(bt, ed);
                    }
                case BuildTypeCode.Uninitialized:
                    return IcModelCode.Uninitialized;
                default:
                    throw GetEx(bt, ed);
            }
        }


        /// <summary>
        /// Returns rather than throws, so each branch writes throw GetEx(...) and the compiler sees
        /// that branch end. For Automation with LimitedFeatures the message reads
        /// "BuildTypeCode.Automation and IcEditionCode.LimitedFeatures is unexpected."
        /// </summary>
        static UnexpectedCaseException GetEx(BuildTypeCode bt, IcEditionCode ed)
        {
            return new UnexpectedCaseException($"BuildTypeCode.{bt} and IcEditionCode.{ed} is unexpected.");
        }

        /// <summary>
        /// Shortened version of the FriendlyName.  E.g. IC3.  Used in file naming, tooltips, etc.
        /// </summary>
        public virtual string ShortName => null;
        public abstract IcModelCode Code { get; }
        public abstract int DemoCubeID { get; }
        public abstract BuildType BuildType { get; }
        public abstract IcEdition Edition { get; }
        public abstract string FriendlyName { get; }
        public abstract int IndexNumber { get; }
        public abstract bool IsInErrorState { get; }
        /// <summary>
        /// Defaults to true; the Automation model overrides it to false, while its
        /// licensing-invalid counterpart keeps the default.
        /// </summary>
        public virtual bool CanShownInLincensor => true;


        public virtual bool ShowCubeNameInGuiWindowTitle => false;
        public abstract bool SpatialCalTestTimeIncludesMiddleAndRearTray { get; }

    }

}
