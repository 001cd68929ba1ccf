#region Using Directives

using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Solletra;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

#endregion //Using Directives

namespace Solletra.IncuCyte.Win.Controls
{
	/// <summary>
	/// Edits significant values </summary>
	/// 
	/// <remarks>
	/// Numeric spin editor that adds: 
	/// 
	///    - Validation of input; invalid input is reverted to the last valid value
	///    - Exposure of a single value to represent the entire control 
	///    - Correct value input to the bounding if the entry falls outside
	///    - Spinning by a fixed increment within the bounds
	///    - A text-only or spin button look mode
	/// </remarks>
	[ToolboxItem(true)]
	public class SnSpinEdit : BaseSpinEdit
	{
		#region Data members

		#region events

		/// <summary>
		/// Starts with an empty handler so the setter can raise it without a null check.
		/// </summary>
		public event Action ValueChanged = () => { return; };

		#endregion events
		
		#region Member Variables

		/// <summary>Marks whether input is valid</summary>
		bool _validInput;
		/// <summary>
		/// Value restored by OnValidating when the text cannot be parsed; it changes only when a
		/// parse succeeds.
		/// </summary>
		decimal _lastValidValue;
		decimal _increment = decimal.One;
		decimal _max = decimal.MaxValue;
		decimal _min;
		bool _isFloatValue = true;
		LookMode _mode = LookMode.Text;

		private IContainer components;

		#endregion Member Variables

		#endregion Data members

		#region Constructors and destructors

		static SnSpinEdit()
		{
			// Registers the editor type name with DevExpress before any instance is created, so
			// the repository item can be resolved.
			RepositoryItemSnSpinEdit.RegisterSnSpinEdit();
		}

		/// <summary>
		/// Sets up some default properties, such as mask, to make it feel like a standard DevExpress SpinEdit
		/// </summary>
		public SnSpinEdit()
		{
			InitializeComponent();

			Properties.Mask.MaskType = MaskType.RegEx;
			Properties.Mask.ShowPlaceHolders = false;
			Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
			Properties.ValidateOnEnterKey = true;
			Properties.NullValuePromptShowForEmptyValue = true;
			Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			Properties.Appearance.Options.UseBorderColor = true;
			Properties.Appearance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			Properties.Appearance.Options.UseFont = true;
			Properties.Name = "Properties";

			// Goes through the setter so the edit mask is built right away.
			IsFloatValue = true;
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();

			// Rebuilds the mask once loaded, from the current culture's decimal separator.
			Properties.Mask.EditMask = EditFormat;
		}


		/// <summary>
		/// Regex for the edit mask. The float pattern puts the culture separator in a character
		/// class: with "." it becomes "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?", which accepts
		/// "-1.5e3". Every part of the integer pattern is optional, so empty text is allowed.
		/// </summary>
		private string EditFormat
		{
			get
			{ 
				if (!IsFloatValue) 
					return "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?"; 
				
				return "[-+]?([0-9]*[{0}])?[0-9]+([eE][-+]?[0-9]+)?".FormatSafe(
																System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion Constructors and destructors

		#region Properties

		/// <summary>Gets the type of the editor as a string</summary>
		public override string EditorTypeName
		{
			get
			{
				return "SnSpinEdit";
			}
		}

		/// <summary>Gets and sets the user repository item</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemSnSpinEdit Properties
		{
			get 
			{
				return base.Properties as RepositoryItemSnSpinEdit;
			}
		}

		#endregion Properties

		#region Event handling

		/// <summary>
		/// Unparseable text keeps focus in the editor and is replaced by the last valid value.
		/// IGeneralMessageService must be registered in ServiceContainer.Default, or
		/// GetRequiredService throws.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			// validate entry.  If error, revert value and prevent loss of focus //
			if (!_validInput)
			{
				e.Cancel = true;
				EditValue = _lastValidValue;

				ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().InvalidInputReverted(this);
			}

			base.OnValidating(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
		}

		/// <summary>
		/// Operation performed if the user interacts with the spin buttons
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnSpin(SpinEventArgs e)
		{
			// Spinning is ignored while the text is unparseable, so the bad text stays until
			// validation reverts it.
			if (!_validInput)
				return;

			// An increment of zero falls back to the base spin behaviour.
			if (Increment == 0.0M)
			{
				base.OnSpin(e);
				return;
			}

			// Clamped to the bounds: a value of 9.5 with increment 1 and MaxValue 10 becomes 10,
			// not 10.5.
			decimal newValue = Value;
			if (e.IsSpinUp)
			{
				newValue += Increment;
				if (newValue > MaxValue)
					newValue = MaxValue;
			}
			else
			{
				newValue -= Increment;
				if (newValue < MinValue)
					newValue = MinValue;
			}

			Value = newValue;
		}

		#endregion Event handling

		#region Operations

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Bindable(false)]
		public override object EditValue
		{
			get
			{
				return base.EditValue;
			}

			set
			{
				decimal decValue = 0;

				if (base.EditValue != value)
				{
					// Stored before parsing because the overflow branch of ConvertToDecimal reads
					// EditValue to find the sign.
					base.EditValue = value;

					decValue = ConvertToDecimal(value);

					// Invalid text stays in the editor as typed; only valid input is reformatted,
					// recorded and reported through ValueChanged.
					if (_validInput)
					{
						_lastValidValue = decValue;
						value = decValue.ToFormattedString(IsFloatValue);
						base.EditValue = value;
						ValueChanged();
					}
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Bindable(false)]
		public override string Text
		{
			get
			{
				return base.Text;
			}

			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// Allows user to set the value of the spin control
		/// </summary>
		public decimal Value
		{
			get
			{
				// Commits text still being typed, so the value reflects what is on screen.
				FlushPendingEditActions();	
				return ConvertToDecimal(EditValue);
			}
			set
			{
				EditValue = value;
			}
		}

		/// <summary>
		/// Conversion of inner value to decimal happens here 
		/// </summary>
		/// 
		/// <param name="val">Control edit value</param>
		/// 
		/// <returns>Converted value</returns>
		decimal ConvertToDecimal(object val)
		{
			decimal rval = 0;

			// Side effect: every conversion resets the validity flag, which EditValue, OnSpin and
			// OnValidating then read.
			_validInput = true;
			// Null or empty input counts as valid and returns 0 without clamping to the bounds.
			if (val == null || val.ToString() == "")
				return rval;

			try
			{
				rval = decimal.Parse(val.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture);
				// Math.Round on a decimal rounds halves to even: 2.5 gives 2 and 3.5 gives 4.
				if (!IsFloatValue)
					rval = Math.Round(rval);

				if (rval > MaxValue) rval = MaxValue;
				else if (rval < MinValue) rval = MinValue;
			}
			catch (ArithmeticException)
			{
				// A number too large for decimal, such as "-1e40", maps to the bound that matches
				// its sign.
				if (EditValue.ToString().StartsWith("-"))
					rval = MinValue;
				else
					rval = MaxValue;
			}
			catch (FormatException)
			{
				// Non-numeric text returns 0 and marks the input invalid.
				_validInput = false;
			}

			return rval;
		}

		#endregion Operations

		#region Attributes

		/// <summary>Gets and sets the increment amount for the spinner</summary>
		public decimal Increment
		{
			get
			{
				return _increment;
			}
			set
			{
				_increment = value;
			}
		}

		/// <summary>
		/// Gets and sets the maximum value. If the value is set to be larger than the
		/// max, it will be set to the max
		/// </summary>
		public decimal MaxValue
		{
			get
			{
				return _max;
			}

			set
			{
				_max = value;

				if (Value > _max)
					Value = _max;
			}
		}

		/// <summary>
		/// Gets and sets the minimum value. If the value is set to be smaller than the
		/// min, it will be set to the min
		/// </summary>
		public decimal MinValue
		{
			get
			{
				return _min;
			}

			set
			{
				_min = value;

				if (Value < _min)
					Value = _min;
			}
		}

		/// <summary>
		/// Gets and sets the data type of this editor 
		/// </summary>
		/// 
		/// <remarks> 
		/// true: value has floating point units or double, 
		/// false: long int, int
		/// </remarks>
		public bool IsFloatValue
		{
			get
			{
				return _isFloatValue;
			}

			set
			{
				_isFloatValue = value;

				// The mask depends on the number type, so it is rebuilt whenever the type changes.
				Properties.Mask.EditMask = EditFormat;
			}
		}

		/// <summary>
		/// Gets and sets the mode used for the display 
		/// </summary>
		public LookMode Mode
		{
			get
			{
				return _mode;
			}

			set
			{
				// Skips the rebuild of the button collection when the mode is unchanged.
				if (_mode == value)
					return;

				_mode = value;
				switch (_mode)
				{
					case LookMode.Text: 
						{
							Properties.Buttons.Clear();
							break;
						}
					case LookMode.Spin: 
						{
							Properties.Buttons.Clear(); 
							Properties.Buttons.AddRange(new[] { new EditorButton() });
							break;
						}
					// Any value outside the two defined modes throws.
					default: throw new UnexpectedCaseException();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		#endregion Attributes

		#region Queries

		/// <summary>
		/// Whether the current input is numeric 
		/// </summary>
		public bool IsValidInput
		{
			get
			{
				return _validInput;
			}
		}

		/// <summary>
		/// Gets the value as a single-precision float
		/// </summary>
		public float GetFloat()
		{
			SnAssert.NotNull(this);
			// Converting a decimal to float can lose precision beyond about seven significant
			// digits.
			return Convert.ToSingle(Value);
		}

		public void SetFloat(float value)
		{
			SnAssert.NotNull(this);
			// Convert.ToDecimal throws OverflowException for NaN, infinity or values beyond the
			// decimal range.
			Value = Convert.ToDecimal(value);
		}

		public int GetInt32()
		{
			SnAssert.NotNull(this);
			// Rounds halves to even and throws OverflowException outside the Int32 range.
			return Convert.ToInt32(Value);
		}


		public void SetInt(int value)
		{
			SnAssert.NotNull(this);
			Value = Convert.ToDecimal(value);
		}

		#endregion Queries
	}

	/// <summary>
	/// Tells the DevExpress designer which static method registers this editor.
	/// </summary>
	[DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterSnSpinEdit")]
	public class RepositoryItemSnSpinEdit : RepositoryItemBaseSpinEdit
	{
		#region Constructors and destructors

		public const string SnSpinEditName = "SnSpinEdit";

		static RepositoryItemSnSpinEdit()
		{
			RegisterSnSpinEdit();
		}
        
		public RepositoryItemSnSpinEdit()
		{
		}

		#endregion Constructors and destructors

		#region Accessing

		public override string EditorTypeName
		{
			get
			{
				return RepositoryItemSnSpinEdit.SnSpinEditName;
			}
		}

		public static void RegisterSnSpinEdit()
		{
			// Maps the editor name to its editor, repository item, view info and painter types so
			// DevExpress can create the editor by name.
			DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(new DevExpress.XtraEditors.Registrator.EditorClassInfo(SnSpinEditName, typeof(SnSpinEdit), typeof(RepositoryItemSnSpinEdit),
				typeof(DevExpress.XtraEditors.ViewInfo.BaseSpinEditViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true));
		}

        /// <summary>
        /// Overriden to hide this property from desing-time
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override EditorButtonCollection Buttons
        {
            // Hidden from designer serialization; the buttons are set at run time by Mode.
            get
            {
                return base.Buttons;
            }
        }
		#endregion Accessing
	}
}
