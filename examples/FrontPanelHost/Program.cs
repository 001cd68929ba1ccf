using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using FrontPanel;
using FrontPanel.Activities;

namespace FrontPanelHost
{
    /// <summary>
    /// Plays the Android runtime's part for the front panel, on the Android stand-in: prepares the main
    /// thread's loop, creates the application, calls its OnCreate and starts its launcher activity.
    /// FRONTPANEL_SERVER (host[:port]) names the machine whose web site the panel talks to.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Looper.PrepareMainLooper();
            var app = new App(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            app.OnCreate();
            app.StartActivity(new Intent(app, typeof(SplashActivity)));
            Looper.Loop();
        }
    }
}
