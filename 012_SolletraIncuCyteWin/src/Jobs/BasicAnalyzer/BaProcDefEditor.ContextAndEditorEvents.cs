/*
 * Loads a basic-analyzer processing definition into the editor and writes the user's later edits
 * back into that same object. LoadContext stops event observation, stores the definition,
 * read-only flag, user and job version in fields, lets SetProcDef fill the controls, then restarts
 * observation and wires the collapse button. After that, the editor handlers below copy values
 * into the shared _procDef and call ProcDefChanged. Handlers that touch engine settings, channel
 * editors or the keepout value pass true. Handlers for object-name tags pass false. The ReadOnly
 * setter enables or disables every accordion section at once.
 */
using DevExpress.XtraEditors;
using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Win.Jobs.BasicAnalyzer
{
    public partial class BaProcDefEditor : IcControlBase, IProcDefEditor
    {
        #region Context Setting

        /// <summary>
        /// The definition is loaded between StopObservingEvents and StartObservingEvents. The
        /// handlers in this file write control values into _procDef, so filling the controls
        /// happens while observation is stopped. Collapse-button setup runs only after observation
        /// restarts. _hideButtonInUse keeps the caller's showCollapseButton choice so that the
        /// VisibleChanged handler can restore it later.
        /// </summary>
        public void LoadContext(BaProcDef countingProcDef, bool allowObjTagsEdit, bool allWell, User currentUser, bool showCollapseButton, bool readOnly, bool isSolletraOwnedDevice, int? jobVersion)
        {
            StopObservingEvents();
            LoadContextCommonItems(countingProcDef, readOnly, allowObjTagsEdit, currentUser, isSolletraOwnedDevice, jobVersion);
            ManageWholeWellNavBarGroupInReadOnly(allWell);

            StartObservingEvents();
            _hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton;
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }

        /// <summary>
        /// Visible here is the editor's own property, not the button's. Whenever the button's
        /// visibility changes while the editor is visible, the button is set back to the value
        /// chosen in LoadContext. For example, if showCollapseButton was false, the button stays
        /// hidden; if it was true, it is shown again.
        /// </summary>
        private void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                _hideButton.Visible = _hideButtonInUse;
            }
        }


        /// <summary>
        /// All fields are assigned before SetProcDef runs, so SetProcDef can rely on _procDef, the
        /// user and _jobEngVersion already being set. Assigning ReadOnly here also runs its setter,
        /// which enables or disables the sections before the controls are filled.
        /// </summary>
        void LoadContextCommonItems(BaProcDef baProcDef, bool readOnly, bool allowObjTagsEdit, User currentUser, bool isSolletraOwnedDevice, int? jobVersion)
        {
            _procDef = baProcDef;
            ReadOnly = readOnly;
            AllowObjectTagsEdit = allowObjTagsEdit;
            _currentUser = currentUser;
            _jobEngVersion = jobVersion;

            SetProcDef(isSolletraOwnedDevice);
        }

        /// <summary>
        /// Hidden from the designer's property grid and never written into designer code, so the
        /// value is set only at run time, normally through LoadContext. The setter stores the flag
        /// and passes its negation to the enabler for nine containers: phase, the three colors,
        /// whole well and the four overlap combinations. ReadOnly true therefore disables all nine.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get => _readOnly;
            set {
                _readOnly = value;
                _enablerDisabler.ManageEnabledDisabledState(_phaseAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color1AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color2AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color3AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_wholeWellAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_overlap12AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_overlap13AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_overlap23AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_overlap123AccordionContentContainer, !_readOnly);
             }
        }

        /// <summary>
        /// Exposes the loaded BaProcDef through the base ProcDef type. It is null until LoadContext
        /// has run.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDef ProcDef => _procDef;

        #endregion
        #region Automatic Events

        /// <summary>
        /// Each overlap handler pairs one min/max editor with the filter of the same overlap, color
        /// and measure in the engine definition. For example, the overlap-23 color-3 mean-intensity
        /// editor writes to Overlap23.ObjectFilters.C3MeanIntensity. These handlers read _procDef
        /// without a null test, so they need a loaded definition.
        /// </summary>
        void _overlap23Color3MeanIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap23Color3MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap23.ObjectFilters.C3MeanIntensity);
        }
        void _overlap13Color1MeanIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap13Color1MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap13.ObjectFilters.C1MeanIntensity);
        }
        void _overlap13Color3MeanIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap13Color3MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap13.ObjectFilters.C3MeanIntensity);
        }
        void _overlap123Color1MeanIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap123Color1MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.C1MeanIntensity);
        }
        void _overlap123Color2MeanIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap123Color2MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.C2MeanIntensity);
        }
        void _overlap123Color3MeanIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap123Color3MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.C3MeanIntensity);
        }
        void _overlap12Color1IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap12Color1IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap12.ObjectFilters.C1IntegratedIntensity);

        }
        void _overlap12Color2IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap12Color2IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap12.ObjectFilters.C2IntegratedIntensity);

        }
        void _overlap23Color2IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap23Color2IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap23.ObjectFilters.C2IntegratedIntensity);

        }
        void _overlap23Color3IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap23Color3IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap23.ObjectFilters.C3IntegratedIntensity);

        }
        void _overlap13Color1IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap13Color1IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap13.ObjectFilters.C1IntegratedIntensity);

        }
        void _overlap13Color3IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap13Color3IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap13.ObjectFilters.C3IntegratedIntensity);

        }
        void _overlap123Color1IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap123Color1IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.C1IntegratedIntensity);

        }
        void _overlap123Color2IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap123Color2IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.C2IntegratedIntensity);

        }
        void _overlap123Color3IntegratedIntensityMinMaxEditor_EditorChanged()
        {
            _overlapFilterEditor_ProcDefChanged(_overlap123Color3IntegratedIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.C3IntegratedIntensity);
        }
        /// <summary>
        /// ProcDefChanged(true) is raised before any value is copied, and it is raised even when
        /// nothing ends up being written. Each bound is handled on its own. An unchecked bound
        /// becomes null. A checked bound with valid input takes the parsed float. A checked bound
        /// with invalid input keeps its previous value. For example, Min checked with valid input
        /// 2.5 and Max unchecked gives Min = 2.5 and Max = null.
        /// </summary>
        void _overlapFilterEditor_ProcDefChanged(MinMaxEditor minMaxEditor, NullableFloatAssertEditableMinMaxPair engDefValues)
        {
            ProcDefChanged(true);
            if(minMaxEditor.MinChecked)
            {
                if (minMaxEditor.Min.IsValidInput)
                {
                    engDefValues.Min.Value = minMaxEditor.Min.GetFloat();
                }
            }
            else
            {
                engDefValues.Min.Value = null;
            }
            if (minMaxEditor.MaxChecked)
            {
                if (minMaxEditor.Max.IsValidInput)
                {
                    engDefValues.Max.Value = minMaxEditor.Max.GetFloat();
                }
            }
            else
            {
                engDefValues.Max.Value = null;
            }
        }

        /// <summary>
        /// The three color channel editors and the phase editor only report a change here. None of
        /// them writes into _procDef in this file.
        /// </summary>
        void _color1ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        void _color2ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        void _color3ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        void _phaseConfigEditorControl_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        #region Channel Color Tags
        /// <summary>
        /// Event that fires when the C1 Color Tag changes.
        /// </summary>
        /// <param name="sender">Object that fires this event.</param>
        /// <param name="e">The event args.</param>
        private void _c1Tag_TextChanged(object sender, EventArgs e)
        {
            // Text changes can occur before any definition has been loaded. With _procDef null,
            // the tag is ignored and no change is reported. Otherwise the C1Tag value becomes the
            // color-1 object name and the change is reported with false.
            if (_procDef != null)
            {
                _procDef.ColorObjectNames.Color1.ObjectName = C1Tag;
                ProcDefChanged(false);
            }
        }

        /// <summary>
        /// Event that fires when the C2 Color Tag changes.
        /// </summary>
        /// <param name="sender">Object that fires this event.</param>
        /// <param name="e">The event args.</param>
        private void _c2Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.ColorObjectNames.Color2.ObjectName = C2Tag;
                ProcDefChanged(false);
            }
        }
        /// <summary>
        /// Event that fires when the C3 Color Tag changes.
        /// </summary>
        /// <param name="sender">Object that fires this event.</param>
        /// <param name="e">The event args.</param>
        private void _c3Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.ColorObjectNames.Color3.ObjectName = C3Tag;
                ProcDefChanged(false);
            }
        }

        #region Overlap Color Tags

        /// <summary>
        /// All four overlap tag handlers funnel through this method. It copies the text into the
        /// given name holder and reports the change with false. The callers read
        /// _procDef.ColorObjectNames directly with no null test, so a definition must already be
        /// loaded.
        /// </summary>
        void _overlapTextBox_TextChanged(string tag, ColorObjectName overlapObjectNames)
        {
            overlapObjectNames.ObjectName = tag;
            ProcDefChanged(false);
        }
        /// <summary>
        /// Event that fires when the tag has changed for overlap channel 12.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event parameters.</param>
        private void _overlap12TextBox_TextChanged(object sender, EventArgs e)
        {
            _overlapTextBox_TextChanged(O12Tag, _procDef.ColorObjectNames.Overlap12);
        }

        /// <summary>
        /// Event that fires when the tag has changed for overlap channel 13.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event parameters.</param>
        private void _overlap13TextBox_TextChanged(object sender, EventArgs e)
        {
            _overlapTextBox_TextChanged(O13Tag, _procDef.ColorObjectNames.Overlap13);
        }

        /// <summary>
        /// Event that fires when the tag has changed for overlap channel 23.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event parameters.</param>
        private void _overlap23TextBox_TextChanged(object sender, EventArgs e)
        {
            _overlapTextBox_TextChanged(O23Tag, _procDef.ColorObjectNames.Overlap23);
        }

        /// <summary>
        /// Event that fires when the tag has changed for overlap channel 123.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event parameters.</param>
        private void _overlap123TextBox_TextChanged(object sender, EventArgs e)
        {
            _overlapTextBox_TextChanged(O123Tag, _procDef.ColorObjectNames.Overlap123);
        }
        #endregion

        #endregion

        #region Phase Object Tag Event
        /// <summary>
        /// Event that fires when the tag has changed for phase.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event parameters.</param>
        private void _pTag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                // The phase name is taken straight from the text box, whereas the color tags go
                // through the C1Tag to C3Tag properties.
                _procDef.PhaseObjectName = _pTag.Text;
                ProcDefChanged(false);
            }
        }
        #endregion

        private void _processingKeepoutEditor_KeepoutValueChanged(int keepoutValue)
        {
            // Without a loaded definition the new keepout value is ignored. Otherwise it is stored
            // as ProcessingKeepoutUnbiased and reported with true, like the other engine-setting
            // changes.
            if (_procDef == null) { return; }
            _procDef.EngineDef.ProcessingKeepoutUnbiased = keepoutValue;
            ProcDefChanged(true);
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Maps each cube color to its display name and keeps the input order. An empty list gives
        /// an empty list, and two equal colors give two entries.
        /// </summary>
        List<string> GetCubeColorDisplayName(List<CubeColor> cubeColors)
        {
            List<string> colorList = new List<string>();
            foreach (CubeColor cube in cubeColors)
            {
                colorList.Add(cube.GetDisplayName(true));
            }
            return colorList;
        }

        #endregion
    }

}
