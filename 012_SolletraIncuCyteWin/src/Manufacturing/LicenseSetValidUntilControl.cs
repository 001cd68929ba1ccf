/*
 * Edits the expiry of a license feature through two radio options in one designer radio group:
 * "Unlimited" (_revokedRadioButton) or "Until" a date. Feature converts between a LicenseFeature
 * and the controls. UpdateUI reapplies the UnlimitedOnly and DateOnly restrictions after each
 * change. The date picker is enabled only while the date option is checked.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.LicenseValidation;

namespace Solletra.IncuCyte.Win.Manufacturing
{
    public partial class LicenseSetValidUntilControl : Controls.IcControlBase
    {

        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public LicenseFeature Feature
        {
            get
            {
                // Each read builds a new LicenseFeature, so edits to the returned object do not
                // reach the control. The date is moved to the end of the chosen day, and
                // ValidUntil is null unless the date option is checked.
                LicenseFeature rValue = new LicenseFeature( null )
                {
                    ValidUntil = _dateRadioButton.Checked ? (DateTime?)_dateTimePicker.DateTime.EndOfDay() : null,
                    ValidUntilRevoked = _revokedRadioButton.Checked
                };
                return rValue;
            }
            set
            {
                // These defaults apply to null and to a feature with no revocation and no date:
                // the date option, set to the end of today.
                bool revoked = false;
                DateTime validUntil = DateTime.Now.EndOfDay();
                if ( value != null )
                {
                    revoked = value.ValidUntilRevoked;
                    if ( !value.ValidUntilRevoked )
                    {
                        if ( value.ValidUntil.HasValue )
                        {
                            validUntil = value.ValidUntil.Value;
                        }
                        else
                        {
                            // A feature with no revocation and no date is accepted only when its
                            // Value is false.
                            if ( value.Value )
                            {
                                throw new ApplicationException( "Unexpected Case Error - ((!value.ValidUntilRevoked) && value.Value)" );
                            }
                        }
                    }
                }
                // UpdateUI runs after the loaded state, so UnlimitedOnly or DateOnly can override
                // it.
                _revokedRadioButton.Checked = revoked;
                _dateRadioButton.Checked = !revoked;
                _dateTimePicker.DateTime = validUntil;
                UpdateUI();
            }
        }

        private bool _UnlimitedOnly;
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Category( "Appearance" )]
        [System.ComponentModel.Description( "Get or set the visibility of \"Until\" and date setter." )]
        public bool UnlimitedOnly
        {
            get
            {
                return _UnlimitedOnly;
            }
            set
            {
                if ( _UnlimitedOnly != value )
                {
                    _UnlimitedOnly = value;
                    UpdateUI();
                }
            }
        }

        private bool _dateOnly;
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Category( "Appearance" )]
        [System.ComponentModel.Description( "Get or set the visibility of \"Unlimited\"." )]
        public bool DateOnly
        {
            get
            {
                return _dateOnly;
            }
            set
            {
                if ( _dateOnly != value )
                {
                    _dateOnly = value;
                    UpdateUI();
                }
            }
        }

        public LicenseSetValidUntilControl()
        {
            // Puts the controls into the default state: "Until" checked, end of today.
            Feature = null;
        }

        private void _revokedRadioButton_CheckedChanged( object sender, EventArgs e )
        {
            _dateTimePicker.Enabled = _dateRadioButton.Checked;
        }

        private void UpdateUI()
        {
            _dateRadioButton.Enabled = _dateRadioButton.Visible = !UnlimitedOnly;
            // This Enabled value is provisional; the handler call at the end resets it from the
            // date button.
            _dateTimePicker.Enabled = _dateTimePicker.Visible = !UnlimitedOnly;
            _revokedRadioButton.Enabled = !_dateOnly;
            // Forcing the check keeps the selection off a hidden or disabled button.
            if ( UnlimitedOnly && !_revokedRadioButton.Checked )
            {
                _revokedRadioButton.Checked = true;
            }
            if ( DateOnly && !_dateRadioButton.Checked )
            {
                _dateRadioButton.Checked = true;
            }
            // The handler is called directly because the lines above may change no check and so
            // raise no CheckedChanged.
            _revokedRadioButton_CheckedChanged( null, null );
        }

    }

}
