/*
 * Extension methods that size and place forms against the working area of the screen they are on.
 * The sizing methods fit a preferred aspect ratio into either the whole working area, when it is
 * narrower than a threshold, or a maximum form size clamped to it, and all of them scale through
 * ScaleDimension. The placement methods center forms on points, owners or screens, setting
 * StartPosition to Manual where they delegate to ControlExtensions. ShowModalLikeToMe pairs with
 * OwnerModalFormHelper to disable an owner while a non-blocking dialog is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using Solletra.Win.Controls;

namespace Solletra.Win.Forms
{
	public static class FormExtensions
	{
		[DllImport("user32.dll")]
		static extern int ShowWindow(IntPtr hWnd, uint Msg);

		/// <summary>
		/// Each side is the same fraction of the working area, e.g. 1920x1040 at 0.5 gives 960x520;
		/// centering then puts it at (480, 260), measured from the origin rather than the area's X
		/// and Y.
		/// </summary>
		public static void SizeToWorkingArea(this Form f, float widthAndHeightFraction, bool center = false)
		{
			Rectangle bounds = Screen.GetWorkingArea(f);

            int width = 0;
            int height = 0;

            width = ScaleDimension(bounds.Width, widthAndHeightFraction);
            height = ScaleDimension(bounds.Height, widthAndHeightFraction);

            f.Size = new Size(width, height);
            if (center)
            {
                f.Location = new Point((bounds.Width - width) / 2, (bounds.Height - height) / 2);
            }
        }
		
        /// <summary>
        /// Computes a size without applying it. When the working area is narrower than the
        /// threshold less the form's non-client height, the ratio is fitted into the whole area;
        /// otherwise it is fitted into maxFormSize minus the form's border. Example at ratio 1.6
        /// and a 1280x1024 area: 1280/1024 = 1.25 &lt;= 1.6, so width 1280 and height min(1280/1.6,
        /// 1024) = 800.
        /// </summary>
        public static Size GetClientSizeToWorkingArea(this Form f, float workingAreaFraction, int workingAreaFractionWidthThreshold, float preferredAspectRatio, Size maxFormSize)
        {
            Rectangle workingArea = Screen.GetWorkingArea(f);

            int width = 0;
            int height = 0;

            int maxPopupWidth = workingAreaFractionWidthThreshold - (f.Size.Height - f.ClientSize.Height);

            if (workingArea.Width < maxPopupWidth)
            {
                if (((float)workingArea.Width / (float)workingArea.Height) <= preferredAspectRatio)
                {
                    width = workingArea.Width;
                    height = Math.Min(ScaleDimension(workingArea.Width, 1f / preferredAspectRatio), workingArea.Height);
                }
                else
                {
                    width = Math.Min(ScaleDimension(workingArea.Height, preferredAspectRatio), workingArea.Width);
                    height = workingArea.Height;
                }
            }
            else
            {
                int maxFormWidth = Math.Min(maxFormSize.Width, workingArea.Width);
                int maxFormHeight = Math.Min(maxFormSize.Height, workingArea.Height);
				
                int maxPopupHeight = maxFormSize.Height - (f.Size.Height - f.ClientSize.Height);
                maxPopupWidth = maxFormSize.Width - (f.Size.Width - f.ClientSize.Width);

                // The ratio is tested on the clamped maximum, but the branches size from the
                // unclamped maxFormSize less the border.
                if (((float)maxFormWidth / (float)maxFormHeight) <= preferredAspectRatio)
                {
                    width = maxPopupWidth;
                    height = Math.Min(ScaleDimension(maxPopupWidth, 1f / preferredAspectRatio), maxPopupHeight);
                }
                else
                {
                    width = Math.Min(ScaleDimension(maxPopupHeight, preferredAspectRatio), maxPopupWidth);
                    height = maxPopupHeight;
                }
			}	
			
            return new Size(width, height);
        }

        /// <summary>
        /// Applies the fitted size and centers the form within the working area, offsetting by the
        /// area's X and Y. Example at ratio 1.6, a 1920x1040 area and a 1200x900 maximum: 1200/900
        /// = 1.33 &lt;= 1.6, giving 1200 by min(750, 900) = 750, placed at X + 360 and Y + 145. A
        /// null or disposed form is left untouched.
        /// </summary>
        public static void SizeToWorkingArea(this Form f, float workingAreaFraction, int workingAreaFractionWidthThreshold, float preferredAspectRatio, Size maxFormSize)
        {
            if (f == null || f.IsDisposed)
                return;

            // The screen is found from the form's handle, which creates it as the framework's
            // Screen.FromControl does (Mono's does not; the form then marshals calls to itself).
            Rectangle workingArea = Screen.FromHandle(f.Handle).WorkingArea;

            int width = 0;
            int height = 0;

            // Narrow screens use the whole working area as the box; wider ones use maxFormSize
            // clamped to it.
            if (workingArea.Width < workingAreaFractionWidthThreshold)
            {
                if (((float)workingArea.Width / (float)workingArea.Height) <= preferredAspectRatio)
                {
                    width = workingArea.Width;
                    height = Math.Min(ScaleDimension(workingArea.Width, 1f / preferredAspectRatio), workingArea.Height);
                } else
                {
                    width = Math.Min(ScaleDimension(workingArea.Height, preferredAspectRatio), workingArea.Width);
                    height = workingArea.Height;
                }
            }
            else
            {
                int maxWidth = Math.Min(maxFormSize.Width, workingArea.Width);
                int maxHeight = Math.Min(maxFormSize.Height, workingArea.Height);

                if (((float)maxWidth / (float)maxHeight) <= preferredAspectRatio)
                {
                    width = maxWidth;
                    height = Math.Min(ScaleDimension(maxWidth, 1f / preferredAspectRatio), maxHeight);
                }
                else
                {
                    width = Math.Min(ScaleDimension(maxHeight, preferredAspectRatio), maxWidth);
                    height = maxHeight;
                }
            }

            f.Size = new Size(width, height);
            f.Location = new Point(workingArea.X + (workingArea.Width - width) / 2, workingArea.Y + (workingArea.Height - height) / 2);
        }
		
		/// <summary>
		/// Both the working area and the fitted width come from this method and the overload it
		/// calls, so the form ends as tall as the area and as wide as the aspect fit.
		/// </summary>
		public static void SizeToWorkingAreaWithMaxHeight(this Form f, float workingAreaFraction, int MinWorkingAreaWidth, float preferredAspectRatio, Size maxFormSize)
		{
			Rectangle workingArea = Screen.GetWorkingArea(f);

			int width = 0;
			int height = 0;

			// Only the width is kept from the aspect fit. The height then spans the whole working
			// area, with the top at the area's top.
			f.SizeToWorkingArea(workingAreaFraction, MinWorkingAreaWidth, preferredAspectRatio, maxFormSize);
			width = f.Width;
			height = workingArea.Height;

			f.Size = new Size(width, height);
			f.Location = new Point(workingArea.X + (workingArea.Width - width) / 2, workingArea.Y);
		}
		/// <summary>
		/// StartPosition must be Manual so that the location the helper sets is the one WinForms
		/// uses when showing the form.
		/// </summary>
		public static void CenterInWorkingArea(this Form f, Form screenReferenceForm = null)
		{
			f.StartPosition = FormStartPosition.Manual;
			Solletra.Win.Controls.ControlExtensions.CenterInWorkingArea(f, screenReferenceForm);
		}

        /// <summary>
        /// Clamps each side to the working area, e.g. 2000x900 on a 1920x1040 area becomes
        /// 1920x900; a null form gives Size.Empty.
        /// </summary>
        public static Size GetCorrectedSize(this Form f)
		{
			if (f == null)
				return Size.Empty;
			
			int width = Math.Min(f.Size.Width, Screen.GetWorkingArea(f).Width);
			int height = Math.Min(f.Size.Height, Screen.GetWorkingArea(f).Height);

			return new Size(width, height);
		}

        /// <summary>
        /// A null scale returns the dimension unchanged and a negative one is treated as 0. The
        /// product is rounded by Convert.ToInt32, to nearest with halves to even, e.g. 1280 * 0.625
        /// = 800.
        /// </summary>
        private static int ScaleDimension(int dimension, float? scale)
        {
            if (scale.HasValue)
            {
                float actualScale = Math.Max(0, scale.Value);
                dimension = Convert.ToInt32(dimension * actualScale);
            }

            return dimension;
        }
		
		
		
		
        /// <summary>
        /// The form being placed, not the reference form, gets Manual start position before the
        /// helper moves it.
        /// </summary>
        public static void LocateAtMyCenter(this Form locationReference, Form locateMeReferenceFormsCenter)
        {
            locateMeReferenceFormsCenter.StartPosition = FormStartPosition.Manual;
            Solletra.Win.Controls.ControlExtensions.LocateAtMyCenter(locationReference, locateMeReferenceFormsCenter);
        }
		
		
		/// <summary>
		/// Half the form size is subtracted from the point, e.g. a 400x300 form on (1000, 600) goes
		/// to (800, 450); nothing keeps it on screen.
		/// </summary>
		public static void CenterOnPoint(this Form frm, Point point)
		{
			int left = frm.Width / 2;
			int top = frm.Height / 2;

			Point newLoc = new Point(point.X - left, point.Y - top);


			frm.Location = newLoc;
		}
		
		/// <summary>
		/// The screen comes from initialForm, so the form is centered on the screen showing that
		/// form rather than its own.
		/// </summary>
		public static void CenterToCurrentScreen(this Form form, Form initialForm)
		{
			Screen screen = Screen.FromControl(initialForm);

			form.StartPosition = FormStartPosition.Manual;

			var workingArea = screen.WorkingArea;

			form.Location = new Point()
			{
				// Max make certain the origin has a nonnegative value
				X = Math.Max(workingArea.X, workingArea.X + ((workingArea.Width - form.Width) / 2)),
				Y = Math.Max(workingArea.Y, workingArea.Y + ((workingArea.Height - form.Height) / 2))
			};
		}

        /// <summary>
        /// Centers on the owner, then shifts left or up by any overflow past the working area's
        /// right or bottom edge. The final Max calls keep the top-left corner inside the area, so a
        /// form larger than the area overflows right and bottom instead.
        /// </summary>
        public static void CenterToOwnerInScreen(this Form form, Form ownerForm)
        {
            Point desiredCenter = ownerForm.Bounds.Center();

            int left = desiredCenter.X - form.Width / 2;
            int top = desiredCenter.Y - form.Height / 2;

            int right = left + form.Width;
            int bottom = top + form.Height;

            // Check in case we're messing with the edges of the screen's working area
            Rectangle workingArea = Screen.FromControl(ownerForm).WorkingArea;
            if (right > workingArea.Right)
            {
                left -= (right - workingArea.Right);
            }
            if (bottom > workingArea.Bottom)
            {
                top -= (bottom - workingArea.Bottom);
            }
            
            left = Math.Max(workingArea.Left, left);
            top = Math.Max(workingArea.Top, top);

            form.Location = new Point(left, top);
        }
        
		/// <summary>
		/// The helper subscribes to the dialog's FormClosed and re-enables the owner there; the
		/// dialog's event keeps the helper alive, so no reference is stored here. Show does not
		/// block, unlike ShowDialog.
		/// </summary>
		public static void ShowModalLikeToMe(this Form owningForm, Form appearsModalToOwner)
		{
			SnAssert.NotNull(owningForm, appearsModalToOwner);
			
			OwnerModalFormHelper helper = new OwnerModalFormHelper(owningForm, appearsModalToOwner);
			
			owningForm.Enabled = false;
			appearsModalToOwner.Owner = owningForm;
			
			owningForm.LocateAtMyCenter(appearsModalToOwner);
			appearsModalToOwner.Show();
		}
		
		public static void RestoreFormWindowState(this Form form)
		{
			// If we call form.Show() without this call, it will be in the minimized state
			if (form.WindowState == FormWindowState.Minimized)
			{
				ShowWindow(form.Handle, 9);
			}
		}
	}
}
