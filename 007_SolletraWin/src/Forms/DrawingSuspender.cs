/*
 * Stops a control from repainting by sending WM_SETREDRAW with wParam 0 to its handle.
 * ResumeDrawing or Dispose sends wParam 1 and calls Refresh to repaint it. The finalizer path only
 * marks the object disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
   public class DrawingSuspender : IDisposable
   {
      const Int32 WM_SETREDRAW = 0xB;

      [DllImport("user32.dll", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
      static extern Int32 SendMessage(IntPtr hwnd, Int32 wMsg, Int32 wParam, Int32 lParam);

      Control Control
      {
         get;
         set;
      }

      public DrawingSuspender(Control control)
      {

         SnAssert.NotNull(control);
         Control = control;
         // Reading Handle creates the window handle if the control does not have one yet.
         SendMessage(Control.Handle, WM_SETREDRAW, 0, 0);
      }

      public void ResumeDrawing()
      {
         // The finalizer is not suppressed here; when it runs later it returns early because
         // IsDisposed is true.
         Dispose(true);
      }

      bool IsDisposed { get; set; }

      ~DrawingSuspender()
      {
         Dispose(false);
      }

      void IDisposable.Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool isUserCalledVsRuntime)
      {
         if (IsDisposed)
         {
            return;
         }
         if (isUserCalledVsRuntime)
         {

            SendMessage(Control.Handle, WM_SETREDRAW, 1, 0);
            Control.Refresh();
         }

         IsDisposed = true;
      }
   }
}
