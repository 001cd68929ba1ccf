/*
 * Edits the object filter ranges of an adherent sub-population definition: area, eccentricity and,
 * for each of three fluorescence colors, a mean and an integrated intensity range. LoadContext
 * stores the definition and color flags, detaches the change handlers, loads every min/max editor
 * from the definition's filters, hides the table rows of colors not analyzed and sizes the control
 * to the rows left, then reattaches the handlers. Each handler passes its editor and the matching
 * filter to the helper's MinMaxEditorChange. The callback handed to that helper raises
 * ProcDefChanged. The handlers read _EngDef, so they must not be attached before LoadContext has
 * set it.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.ProcDefs;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    public partial class AdherentProcDefEditor : IcControlBase, IProcDefChannelEditor
    {
        private JobType _JobType;
        private AdherentSubPopEngDef _EngDef;
        private PhaseModelStackSetInfo _PhaseModelStackSet;

        /// <summary>
        /// Built in the constructor with this control and a callback that raises ProcDefChanged;
        /// every editor change below goes through it.
        /// </summary>
        private readonly ProcDefImageChannelEditorHelper _procDefEditorHelper;
        /// <summary>
        /// Passed to each min/max editor's LoadContext in InitFilters.
        /// </summary>
        private bool _ReadOnly;

        /// <summary>
        /// A color's name is stored only when its flag is true. When the flag is false, the name
        /// from an earlier load stays but is not shown, because its labels are only written when
        /// the flag is set.
        /// </summary>
        private bool _analyzeColor1;
        private bool _analyzeColor2;
        private bool _analyzeColor3;
        private string _color1Name;
        private string _color2Name;
        private string _color3Name;
        private User _currentUser;
        /// <summary>
        /// Table row heights as designed (120, 97, 95, 105), captured on the first LoadContext.
        /// Each later load restores them, so a row collapsed to 1 by an earlier load gets its full
        /// height back.
        /// </summary>
        private double[] _designRowHeights;

        /// <summary>
        /// Starts as an empty delegate, so raising it never needs a null check even with no
        /// subscribers.
        /// </summary>
        public event Action ProcDefChanged = () => { };

        public AdherentProcDefEditor()
        {
            _procDefEditorHelper = new ProcDefImageChannelEditorHelper(this, () =>
            {
                ProcDefChanged();
            });
            // The first argument to SetBounds is an upper-bound constant and the second is 0. No
            // bounds are set here for the three mean editors, only their increments.
            _Area.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);
            _Area.SetIncrement(5.0f);

            _Eccentricity.SetMode(LookMode.Spin);
            _Eccentricity.SetBounds(1, 0);
            _Eccentricity.SetIncrement(0.05f);

            _color1IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0);
            _color1IntensityMinMax.SetIncrement(20.0f);

            _color1MeanMinMax.SetIncrement(5.0f);

            _color2IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0);
            _color2IntensityMinMax.SetIncrement(20.0f);
            _color2MeanMinMax.SetIncrement(5.0f);

            _color3IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0);
            _color3IntensityMinMax.SetIncrement(20.0f);
            _color3MeanMinMax.SetIncrement(5.0f);
        }

        /// <summary>
        /// Uses +=, so calling it twice without StopObservingEvents between the calls attaches
        /// every handler twice. LoadContext always detaches before it reattaches.
        /// </summary>
        public void StartObservingEvents()
        {
            _Area.EditorChanged += _Area_EditorChanged;
            _Eccentricity.EditorChanged += _Eccentricity_EditorChanged;
            _color1MeanMinMax.EditorChanged += _color1MeanMinMax_EditorChanged;
            _color1IntensityMinMax.EditorChanged += _color1IntensityMinMax_EditorChanged;
            _color2MeanMinMax.EditorChanged += _color2MeanMinMax_EditorChanged;
            _color2IntensityMinMax.EditorChanged += _color2IntensityMinMax_EditorChanged;
            _color3MeanMinMax.EditorChanged += _color3MeanMinMax_EditorChanged;
            _color3IntensityMinMax.EditorChanged += _color3IntensityMinMax_EditorChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing in C#, so this is harmless before
        /// the first StartObservingEvents.
        /// </summary>
        public void StopObservingEvents()
        {
            _Area.EditorChanged -= _Area_EditorChanged;
            _Eccentricity.EditorChanged -= _Eccentricity_EditorChanged;
            _color1MeanMinMax.EditorChanged -= _color1MeanMinMax_EditorChanged;
            _color1IntensityMinMax.EditorChanged -= _color1IntensityMinMax_EditorChanged;
            _color2MeanMinMax.EditorChanged -= _color2MeanMinMax_EditorChanged;
            _color2IntensityMinMax.EditorChanged -= _color2IntensityMinMax_EditorChanged;
            _color3MeanMinMax.EditorChanged -= _color3MeanMinMax_EditorChanged;
            _color3IntensityMinMax.EditorChanged -= _color3IntensityMinMax_EditorChanged;
        }

        /// <summary>
        /// Each handler pairs one editor with the filter range of the same name on _EngDef. A new
        /// editor needs a handler here and a line in both StartObservingEvents and
        /// StopObservingEvents.
        /// </summary>
        private void _Area_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_Area,_EngDef.ObjectFilters.Area);
        }
        private void _Eccentricity_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_Eccentricity, _EngDef.ObjectFilters.Eccentricity);
        }

        private void _color3IntensityMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_color3IntensityMinMax, _EngDef.ObjectFilters.FLR3IntegratedIntensity);
        }
        private void _color2IntensityMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_color2IntensityMinMax, _EngDef.ObjectFilters.FLR2IntegratedIntensity);
        }
        private void _color1IntensityMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_color1IntensityMinMax, _EngDef.ObjectFilters.FLR1IntegratedIntensity);
        }

        private void _color3MeanMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_color3MeanMinMax, _EngDef.ObjectFilters.FLR3MeanIntensity);
        }
        private void _color2MeanMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_color2MeanMinMax, _EngDef.ObjectFilters.FLR2MeanIntensity);
        }
        private void _color1MeanMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(_color1MeanMinMax, _EngDef.ObjectFilters.FLR1MeanIntensity);
        }

        public void LoadContext(AdherentSubPopEngDef aDef, PhaseModelStackSetInfo pmStackSet, ProcDefImageStackSet selectedSet,
            bool readOnly, JobType jt, User currentUser, 
            bool analyzeColor1, string color1Name, bool analyzeColor2, string color2Name, bool analyzeColor3, string color3Name)
        {
            _ReadOnly = readOnly;

            _EngDef = aDef;

            _analyzeColor1 = analyzeColor1;
            if (_analyzeColor1)
                _color1Name = color1Name;

            _analyzeColor2 = analyzeColor2;
            if (_analyzeColor2)
                _color2Name = color2Name;

            _analyzeColor3 = analyzeColor3;
            if (_analyzeColor3)
                _color3Name = color3Name;

            _JobType = jt;
            _currentUser = currentUser;
            _PhaseModelStackSet = pmStackSet;


            // Detached while the editors are reloaded so that any EditorChanged raised during the
            // reload does not reach the handlers. If an Init method throws, layout still resumes
            // in the finally block, but StartObservingEvents is skipped and the handlers stay
            // detached.
            StopObservingEvents();
            try
            {
                _layoutControl.SuspendLayout();
                InitParams(selectedSet);
                InitCleanup();
                InitFilters();

                // Runs only once, while the row heights are still those from the designer.
                if (_designRowHeights == null)
                {
                    _designRowHeights = new double[_rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count];
                    for (int i = 0; i < _designRowHeights.Length; ++i)
                        _designRowHeights[i] = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height;
                }
                // Sums the restored heights. With the designed values, all four rows give
                // 120+97+95+105 = 417.
                double allRows = 0.0;
                for (int i = 0; i < _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count; ++i)
                {
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height = _designRowHeights[i];
                    allRows += _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height;
                }
                // Reset to visible first so that a color hidden by an earlier load reappears when
                // it is now analyzed.
                _color1LayoutControlItem.Visibility = LayoutVisibility.Always;
                _color2LayoutControlItem.Visibility = LayoutVisibility.Always;
                _color3LayoutControlItem.Visibility = LayoutVisibility.Always;

                // Row 1 holds color 1, row 2 holds color 2 and row 3 holds color 3; row 0 holds
                // the filters. A hidden row is shrunk to 1 and its height is taken off the total.
                // Example: with colors 2 and 3 off, allRows = 417 − 95 − 105 = 217, and both rows
                // become 1.
                if (!_analyzeColor1)
                {
                    _color1LayoutControlItem.Visibility = LayoutVisibility.Never;
                    allRows -= _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height;
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height = 1.0;
                }
                if(!_analyzeColor2)
                {
                    _color2LayoutControlItem.Visibility = LayoutVisibility.Never;
                    allRows -= _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height;
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 1.0;
                }
                if(!_analyzeColor3)
                {
                    _color3LayoutControlItem.Visibility = LayoutVisibility.Never;
                    allRows -= _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height;
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height = 1.0;
                }

                // The two collapsed 1-unit rows are not counted in allRows.
                _layoutControl.Height = (int)allRows;
                this.Height = _layoutControl.Height;
            }
            finally
            {
                _layoutControl.ResumeLayout();
            }
            StartObservingEvents();
        }

        private void InitParams(ProcDefImageStackSet selectedSet)
        {
            // Checked before InitFilters runs, so a null definition stops the load before any
            // filter is read through _EngDef.
            if (_EngDef == null)
                throw new UnexpectedCaseException("AdherentSubPop EngDef should not be null because jobtype supports phase training.");

            _parametersLayoutControlItem.Visibility = LayoutVisibility.Always;
        }

        /// <summary>
        /// Walks up the parent chain recursively until it reaches a NavBarGroupControlContainer. It
        /// then sets that container's owner group client height to this control's Bottom. If no
        /// such container exists, it returns without changing anything.
        /// </summary>
        private void ResizeContainingGroup(System.Windows.Forms.Control parent, int heightChange)
        {
            if (parent == null) return;

            var navBarCont = parent as DevExpress.XtraNavBar.NavBarGroupControlContainer;
            if (navBarCont == null)
            {
                ResizeContainingGroup(parent.Parent, heightChange);
                return;
            }
            navBarCont.OwnerGroup.GroupClientHeight = this.Bottom;
        }

        #region Init Panels
        private void InitCleanup()
        {
        }
        private void InitFilters()
        {
            // All eight editors are loaded from the definition's filters, including those for
            // colors not analyzed; the panels of those colors are simply hidden below.
            var oFilters = _EngDef.ObjectFilters;
            _Area.LoadContext(oFilters.Area.Min.Value, oFilters.Area.Max.Value, _ReadOnly);
            _Eccentricity.LoadContext(oFilters.Eccentricity.Min.Value, oFilters.Eccentricity.Max.Value, _ReadOnly);

            _color1IntensityMinMax.LoadContext(oFilters.FLR1IntegratedIntensity.Min.Value, oFilters.FLR1IntegratedIntensity.Max.Value, _ReadOnly);
            _color2IntensityMinMax.LoadContext(oFilters.FLR2IntegratedIntensity.Min.Value, oFilters.FLR2IntegratedIntensity.Max.Value, _ReadOnly);
            _color3IntensityMinMax.LoadContext(oFilters.FLR3IntegratedIntensity.Min.Value, oFilters.FLR3IntegratedIntensity.Max.Value, _ReadOnly);
            _color1MeanMinMax.LoadContext(oFilters.FLR1MeanIntensity.Min.Value, oFilters.FLR1MeanIntensity.Max.Value, _ReadOnly);
            _color2MeanMinMax.LoadContext(oFilters.FLR2MeanIntensity.Min.Value, oFilters.FLR2MeanIntensity.Max.Value, _ReadOnly);
            _color3MeanMinMax.LoadContext(oFilters.FLR3MeanIntensity.Min.Value, oFilters.FLR3MeanIntensity.Max.Value, _ReadOnly);

            // Label text combines the stored color name with a fixed suffix, replacing the
            // designer placeholder text.
            _color1Panel.Visible = _analyzeColor1;
            if(_analyzeColor1)
            {
                _color1MeanLabel.Text = _color1Name + " Mean Intensity:";
                _color1IntensityLabel.Text = _color1Name + " Integrated Intensity:";
            }
            _color2Panel.Visible = _analyzeColor2;
            if(_analyzeColor2)
            {
                _color2MeanLabel.Text = _color2Name + " Mean Intensity:";
                _color2IntensityLabel.Text = _color2Name + " Integrated Intensity:";
            }
            _color3Panel.Visible = _analyzeColor3;
            if(_analyzeColor3)
            {
                _color3MeanLabel.Text = _color3Name + " Mean Intensity:";
                _color3IntensityLabel.Text = _color3Name + " Integrated Intensity:";
            }
        }
        #endregion Init Panels

        /// <summary>
        /// Returns true without checking any filter range; ValidSave does the same.
        /// </summary>
        public bool ValidPreview()
        {
            // nothing to do here but still supporting in the interface
            return true;
        }

        public bool ValidSave()
        {
            // nothing to do here but still supporting in the interface
            return true;
        }
    }
}
