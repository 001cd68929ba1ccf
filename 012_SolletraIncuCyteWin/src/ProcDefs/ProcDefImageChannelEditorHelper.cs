/*
 * Holds a channel editor and a change callback, and copies a min/max editor's checked limits into
 * a nullable float pair before raising that callback.
 */
using System;

using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;

using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.ProcDefs
{
    public class ProcDefImageChannelEditorHelper
    {
        #region Fields
        #endregion

        #region Properties
        #endregion

        #region ctor
        public ProcDefImageChannelEditorHelper( IProcDefChannelEditor editor, Action procDefChanged )
        {
            ProcDefEditor = editor;
            ProcDefChanged = procDefChanged;
        }
        #endregion

        #region Event Handlers
        #endregion

        #region Implementation
        public IProcDefChannelEditor ProcDefEditor { get; }
        public Action ProcDefChanged { get; }

        /// <summary>
        /// Each limit is handled the same way: if unchecked, it is cleared to null; if checked with
        /// valid input, the float is copied; if checked with invalid input, the previous value
        /// stays in place. The callback runs in all three cases.
        /// </summary>
        public void MinMaxEditorChange( MinMaxEditor mme, NullableFloatAssertEditableMinMaxPair mmp )
        {
            if( mme.MinChecked )
            {
                if( mme.Min.IsValidInput )
                    mmp.Min.Value = mme.Min.GetFloat();
            }
            else
                mmp.Min.Value = null;

            if( mme.MaxChecked )
            {
                if( mme.Max.IsValidInput )
                    mmp.Max.Value = mme.Max.GetFloat();
            }
            else
                mmp.Max.Value = null;

            // The change callback fires after the limits are copied, so a listener reading the
            // pair sees this edit.
            ProcDefChanged();
        }
        #endregion
    }
}
