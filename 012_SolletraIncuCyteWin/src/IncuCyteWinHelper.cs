/*
 * Holds shared Windows Forms helpers for the IncuCyte client: a factory that builds and loads the
 * right segmentation editor control for a colour segmentation type, spin-edit pairs that keep a
 * minimum no greater than a maximum, display text for missing or NaN values, conversion between a
 * hysteresis trackbar position and the domain value, and a small form for starting, stopping and
 * polling the analysis job processor of the current archive demo session. The methods share no
 * state with one another.
 */
using System;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.Chemotaxis;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.IncuCyte.Client;
using System.Windows.Forms;
using Solletra.Win;

namespace Solletra.IncuCyte.Win
{
    public static class IncuCyteWinHelper
    {
        /// <summary>
        /// Extension method that chooses the editor by code and then calls LoadContext with def, so
        /// the returned control already shows def's settings. Only the TopHat and Hysteresis
        /// editors receive containerDefinedTooltip, and the NoMask editor gets neither def nor the
        /// tooltip. A code with no case here throws UnexpectedCaseException, so a new
        /// ColorSegmentationTypeCode needs its own case.
        /// </summary>
        public static Control CreateLoadedEditor( this ColorSegmentationEngDef def, ColorSegmentationTypeCode code, SuperToolTip containerDefinedTooltip = null )
        {
            switch(code)
            {
                case ColorSegmentationTypeCode.Adaptive:

                    var acsEditor = new AdaptiveSegmentationEditor();

                    acsEditor.LoadContext(def);

                    return acsEditor;

                case ColorSegmentationTypeCode.FixedThreshold:

                    var ftsEditor = new FixedThresoldSegmentationEditorControl();
                    ftsEditor.LoadContext(def);

                    return ftsEditor;

                // Both background subtraction codes share one editor type, and the editor reads
                // the chosen variant from def.
                case ColorSegmentationTypeCode.TopHatBackSub:
                case ColorSegmentationTypeCode.SurfaceFitBackSub:

                    var tbsEditor = new TopHatBackSubEditor();
                    tbsEditor.LoadContext(def);
                    tbsEditor.SetSuperTip( containerDefinedTooltip );

                    return tbsEditor;

                case ColorSegmentationTypeCode.HysteresisThreshold:

                    var htsEditor = new HysteresisSegmentationEditor(containerDefinedTooltip);
                    htsEditor.LoadContext(def);

                    return htsEditor;

                case ColorSegmentationTypeCode.NoMask:

                    return new NoMaskSegmentationEditor();

                case ColorSegmentationTypeCode.NoMaskTopHat:
                case ColorSegmentationTypeCode.NoMaskSurfaceFit:

                    var nmtEditor = new NoMaskTopHatSegmentationEditor();
                    nmtEditor.LoadContext(def);

                    return nmtEditor;

                case ColorSegmentationTypeCode.RelativeNoTopHat:
                case ColorSegmentationTypeCode.SsaRelativeTopHat:

                    var rcsEditor = new RelativeSegmentationEditor();
                    rcsEditor.LoadContext(def);

                    return rcsEditor;

                default:

                    throw new UnexpectedCaseException(code);
            }
        }


        /// <summary>
        /// Runs the clamp only when minOn is true, so a caller can pass a checkbox state and leave
        /// the pair alone while the minimum is switched off.
        /// </summary>
        public static void HandleMinSet( SpinEdit min, SpinEdit max, Boolean minOn )
        {
            if(false == minOn)
            {
                return;
            }

            HandleMinSet( min, max );
        }


        public static void HandleMaxSet( SpinEdit min, SpinEdit max, Boolean maxOn )
        {
            if(false == maxOn)
            {
                return;
            }

            HandleMaxSet( min, max );
        }


        /// <summary>
        /// Call this after the minimum changes: it raises max to match min rather than refusing the
        /// edit, so min 7 with max 5 leaves both at 7.
        /// </summary>
        public static void HandleMinSet( SpinEdit min, SpinEdit max )
        {
            if(min.Value > max.Value)
            {
                max.Value = min.Value;
            }
        }


        /// <summary>
        /// Call this after the maximum changes: it lowers min to match max, so max 3 with min 5
        /// leaves both at 3.
        /// </summary>
        public static void HandleMaxSet( SpinEdit min, SpinEdit max )
        {
            if(max.Value < min.Value)
            {
                min.Value = max.Value;
            }
        }

        /// <summary>
        /// DBNull and any value whose text is "NaN" in any letter case, such as a double NaN,
        /// become the display text "N/A"; every other value is returned unchanged.
        /// </summary>
        public static Object GetCleanedUpForNaNsOrNullText( Object value )
        {
            if( DBNull.Value != value && false == String.Equals( "NaN", value.ToString(), StringComparison.OrdinalIgnoreCase ) )
            {
                return value;
            }

            return "N/A";
        }


        /// <summary>
        /// Reverse linear map from trackbar position to domain value, 5 units per step: position 0
        /// gives 100, 10 gives 50 and 20 gives 0.
        /// </summary>
        public static Single HysteresisFactorToDomain(Int32 trackbarValue)
        {
            Single dbValue = 5 * ( 20 - trackbarValue );

            return dbValue;
        }


        /// <summary>
        /// Inverse of HysteresisFactorToDomain. Convert.ToInt32 rounds to the nearest integer, with
        /// ties to even, so 52 maps to 20 - 10.4 = 9.6 and becomes 10.
        /// </summary>
        public static Int32 HysteresisFactorFromDomain(Single dbValue)
        {
            Int32 trackbarValue = Convert.ToInt32( 20 - dbValue / 5.0 );

            return trackbarValue;
        }


        /// <summary>
        /// Does nothing unless the current session is an IncuCyteArchiveDemo. Each button carries
        /// the session and the log text box in its Tag, and its handler reads them from there, then
        /// appends a timestamped line to the text box.
        /// </summary>
        public static void ShowShortTermHackArchiveDemoAlysTestUI()
        {
            var ari = MainForm.Current.CurrentSession as IncuCyteArchiveDemo;

            if(ari == null)
            {
                return;
            }

            var tb = new TextBox();
            tb.Multiline = true;
            tb.ScrollBars = ScrollBars.Both;

            var stopBut = new Button();
            stopBut.Text = "stop";
            stopBut.Tag = new Tuple<IncuCyteArchiveDemo, TextBox>( ari, tb );
            stopBut.Click += ( sender, e ) =>
            {
                var items = (Tuple<IncuCyteArchiveDemo, TextBox>)((Button)sender).Tag;
                var cur = items.Item1;
                var tb2 = items.Item2;

                // A failed start or stop is traced and also written to the text box, so the form
                // stays open and usable.
                try
                {
                    cur.AlysJobProcessor.Stop();
                    tb2.Text = $"{tb2.Text}{Environment.NewLine}{DateTime.Now}: stopped";
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine( ex.GetFullReport() );
                    tb2.Text = $"{tb2.Text}{Environment.NewLine}{DateTime.Now}: stop ex: {ex.Message}";
                }
            };

            var startBut = new Button();
            startBut.Click += ( sender, e ) =>
            {
                var items = (Tuple<IncuCyteArchiveDemo, TextBox>)((Button)sender).Tag;
                var cur = items.Item1;
                var tb2 = items.Item2;

                try
                {
                    cur.AlysJobProcessor.Start();
                    tb2.Text = $"{tb2.Text}{Environment.NewLine}{DateTime.Now}: started";
                }
                catch(Exception ex)
                {
                    SnTrace.WriteLine( ex.GetFullReport() );
                    tb2.Text = $"{tb2.Text}{Environment.NewLine}{DateTime.Now}: start ex: {ex.Message}";
                }
            };

            startBut.Text = "start";
            startBut.Tag = new Tuple<IncuCyteArchiveDemo, TextBox>( ari, tb );


            var statusButton = new Button();
            statusButton.Click += ( sender, e ) =>
            {
                var items = (Tuple<IncuCyteArchiveDemo, TextBox>)((Button)sender).Tag;
                var cur = items.Item1;
                var tb2 = items.Item2;

                tb2.Text = $"{tb2.Text}{Environment.NewLine}{DateTime.Now}: AlysJobProcessor.IsRunning = {cur.AlysJobProcessor.IsRunning}";
            };
            statusButton.Text = "status";
            statusButton.Tag = new Tuple<IncuCyteArchiveDemo, TextBox>( ari, tb );


            var demoForm = new Form();
            demoForm.Size = new System.Drawing.Size( 600, 800 );
            demoForm.Text = ari.Uri.Name;
            // On close, only the status button's Tag is cleared, which drops that button's
            // references to the session and text box.
            demoForm.FormClosed += ( sender, e ) =>
            {
                statusButton.Tag = null;
            };

            demoForm.Controls.AddRange(new Control[] { stopBut, startBut, statusButton, tb });

            tb.Size = new System.Drawing.Size( 550, 650 );
            stopBut.Location = new System.Drawing.Point( 10, 10 );
            startBut.Location = new System.Drawing.Point( 10, 50 );
            statusButton.Location = new System.Drawing.Point( 10, 90 );
            tb.Location = new System.Drawing.Point( 10, 130 );

            demoForm.Show();
        }
    }
}
