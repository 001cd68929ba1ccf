/*
 * Extension methods that give forms app-wide sizing and give DevExpress buttons and labels
 * standard 16x16 icons. The form sizing helpers forward to shared helpers with the working-area
 * fraction, width threshold, aspect ratio and maximum size from IncuCyteWinConstants. The
 * text-based icon setters normalise the caption in GetImageParticularsByText and look it up in a
 * fixed table. When nothing matches they leave the control untouched; the button overload can then
 * resize the button to fit its new content. SetImageByTextType picks wizard icons and their side
 * from an enum value instead of from text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.Win;
using Solletra.Win.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Properties;
using DevExpress.Utils;


namespace Solletra.IncuCyte.Win
{

    // \summary
    // IncuCyte WinForms-specific extensions to various shared-code classes and .NET classes.
    public static class IcWinExtensions
    {
        // To be called (only!) in the constructor right after
        //  .NET/S3 generated InitializeComponent call:
        public static void IcInitialize(this Form f)
        {
            f.SnInitialize();
        }

        /// <summary>
        /// Returns the computed size without applying it, unlike IcSizeToWorkingArea, so the caller
        /// can adjust it before use.
        /// </summary>
        public static Size IcGetClientSizeToWorkingArea(this Form f)
        {
            return f.GetClientSizeToWorkingArea(IncuCyteWinConstants.WorkingAreaFraction,
                                                IncuCyteWinConstants.WorkingAreaFractionWidthThreshold,
                                                IncuCyteWinConstants.PreferredAspectRatio,
                                                IncuCyteWinConstants.MaxFormSize);
        }


        public static void IcSizeToWorkingArea(this Form f)
        {
            f.SizeToWorkingArea(IncuCyteWinConstants.WorkingAreaFraction,
                                IncuCyteWinConstants.WorkingAreaFractionWidthThreshold,
                                IncuCyteWinConstants.PreferredAspectRatio,
                                IncuCyteWinConstants.MaxFormSize);
        }


        /// <summary>
        /// Same four constants as IcSizeToWorkingArea, routed through the shared max-height
        /// variant.
        /// </summary>
        public static void IcSizeToWorkingAreaWithMaxHeight(this Form f)
        {
            f.SizeToWorkingAreaWithMaxHeight(IncuCyteWinConstants.WorkingAreaFraction,
                                IncuCyteWinConstants.WorkingAreaFractionWidthThreshold,
                                IncuCyteWinConstants.PreferredAspectRatio,
                                IncuCyteWinConstants.MaxFormSize);
        }


        // \summary
        // Currently assumes text is center- and middle- aligned
        public static void SetImageByText(this SimpleButton b, bool useBestSize = true)
        {
            // Uses the button's current Text, so call it after the caption has been set.
            b.SetImageByText(b.Text, useBestSize);
        }


        // \summary
        // Currently assumes text is center- and middle- aligned
        public static void SetImageByText(this SimpleButton b, string text, bool useBestSize = true)
        {
            // Null means the caption is not in the table; the button keeps its existing image and
            // size.
            var imageAlignmentRelationHolder = GetImageParticularsByText(text);
            if (imageAlignmentRelationHolder == null)
                return;

            b.Image = imageAlignmentRelationHolder.Image;
            b.ImageToTextAlignment = imageAlignmentRelationHolder.ImageToTextAlignment;

            // With useBestSize false the icon is added but the button keeps its size, so text plus
            // icon may not fit.
            if (!useBestSize)
                return;

            // Best size is computed after the image is assigned so it includes the icon's width.
            var bestSize = b.CalcBestSize(b.MaximumSize.Width);
            // For a right-anchored button the left edge moves by the growth so the right edge
            // stays fixed; e.g. width 75, best width 90, minimum width 0 gives Left -= 15. The Max
            // with MinimumSize.Width matches the clamp WinForms applies when Size is set below
            // MinimumSize.
            if ((b.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
                b.Left -= (Math.Max(bestSize.Width, b.MinimumSize.Width) - b.Width);
            b.Size = bestSize;
        }


        /// <summary>
        /// Same lookup as the button overload, but labels are never resized here.
        /// </summary>
        public static void SetImageByText(this LabelControl l, string text)
        {
            var imageAlignmentRelationHolder = GetImageParticularsByText(text);
            if (imageAlignmentRelationHolder == null)
                return;

            l.Appearance.Image = imageAlignmentRelationHolder.Image;
            l.ImageAlignToText = imageAlignmentRelationHolder.ImageToTextAlignment;
        }


        /// <summary>
        /// Matching ignores case, ellipses and mnemonic ampersands, so "&amp;Save As..." becomes
        /// "save as"; text must not be null because ToLower is called on it directly. Some captions
        /// share an icon: "add" and "new", "apply" and "save", "reboot" and "shutdown". Every
        /// matched entry places the image left of the text.
        /// </summary>
        static ImageAlignmentRelationHolder GetImageParticularsByText(string text)
        {
            string lowerAndStripped = text.ToLower()
                                          .Replace("...", string.Empty)
                                          .Replace("&", string.Empty);
            switch (lowerAndStripped)
            {
            case "add":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Add_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "apply":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Save_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "browse":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Browse_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "copy grid":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Copy_Grid_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "continue":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Continue_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "export":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Export_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "export multi":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Export_Multi_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "import":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Import_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "new":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Add_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "reboot":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Shutdown_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "rename":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Rename_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "save":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Save_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "save as":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.SaveAs_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "save as read-only":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.SaveAs_Lock_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "search":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Search_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            case "shutdown":
                return new ImageAlignmentRelationHolder
                {
                    Image = Resources.Shutdown_16x16, ImageToTextAlignment = ImageAlignToText.LeftCenter
                };
            // Unlisted captions return null, which both callers treat as "leave the control as it
            // is".
            default:
                return null;
            }
        }


        // \summary
        // Currently assumes text is center- and middle- aligned
        public static void SetImageByTextType(this SimpleButton b, IcWinButtonImageTextType imageTextType)
        {
            // Forward and Go put the icon right of the text, Back and Cancel left; any other value
            // leaves the button unchanged. Unlike SetImageByText, this never resizes the button.
            switch (imageTextType)
            {
            case IcWinButtonImageTextType.WizardForward:
                b.Image = Resources.Continue_16x16;
                b.ImageToTextAlignment = ImageAlignToText.RightCenter;
                break;
            case IcWinButtonImageTextType.WizardBack:
                b.Image = Resources.Back_16x16;
                b.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                break;
            case IcWinButtonImageTextType.WizardGo:
                b.Image = Resources.Continue_Green_16x16;
                b.ImageToTextAlignment = ImageAlignToText.RightCenter;
                break;
            case IcWinButtonImageTextType.WizardCancel:
                b.Image = Resources.Delete_16x16;
                b.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                break;
            default:
                break;
            }
        }
    }
}
