/*
 * Shows a growing list of text lines in a docked memo editor, for log-style output. Every Add
 * overload, and each ShowText that forwards to one, changes the private line list and then
 * rewrites the editor's whole Lines array from it. The list holds the content, not the editor.
 * AddTopToBottom decides whether new lines go above or below the existing ones. DoActionTimed
 * wraps an action with begin, duration and error lines.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

using DevExpress.XtraEditors;

using Solletra;
using Solletra.Text;
using Solletra.Win.Controls;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.Win.Text
{
	/// <summary>
	/// Description of MultiLinetTextBox.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class MultiLineTextBox : SnControlBase, ITextShower
	{
		/// <summary>
		/// Text typed directly into the editor is never copied here, so the next Add or Clear
		/// overwrites it.
		/// </summary>
		private List<string> _lines;
		private bool _addTopToBottom;

		public MultiLineTextBox ( )
		{
			_lines = new System.Collections.Generic.List<string>();
			_addTopToBottom = true;
		}

		public string TextBoxText
		{
			get
			{
				return _textBox.Text;
			}
			set
			{
				// Setting appends a line; it does not replace the existing text.
				Add( value );
			}
		}

		public string[] TextBoxLines
		{
			get
			{
				return _textBox.Lines;
			}
		}

		public System.Drawing.Font TextBoxFont
		{
			get
			{
				return _textBox.Font;
			}
			set
			{
				_textBox.Font = value;
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool AddTopToBottom
		{
			get
			{
				return _addTopToBottom;
			}
			set
			{
				_addTopToBottom = value;
			}
		}

		public void ShowText(string line)
		{
			Add(line);
		}

		public void ShowText(StringBuilder sb)
		{
			Add( sb.ToString() );
		}
		
		public void ShowText( string format, params object[]args )
		{
			Add( format, args );
		}
		
		public void ShowText(IEnumerable<string>lines)
		{
			Add( lines );
		}
		
		public void Add(string format, params object[]args)
		{
			Add ( StringHelper.One.FormatSafely ( format, args ) );
		}
		
		public void Add(string line)
		{
			// With the default true, each new line goes first: Add("a") then Add("b") shows "b"
			// above "a".
			if (_addTopToBottom)
			{
				_lines.Insert( 0, line );
			}
			else
			{
				_lines.Add( line );
			}
			_textBox.Lines = _lines.ToArray();
			// Only appended output scrolls, which keeps the newest line in view.
			if ( ! _addTopToBottom )
			{
				ScrollToBottom();
			}
		}
		
		public void Add(IEnumerable<string>lines)
		{
			// The batch keeps its own order but lands above all earlier lines. Neither branch
			// scrolls.
			if (_addTopToBottom)
			{
				_lines.InsertRange( 0, lines );
			}
			else
			{
				_lines.AddRange( lines );
			}
			_textBox.Lines = _lines.ToArray();
		}

		public void Clear()
		{
			_lines = new System.Collections.Generic.List<string>();
			_textBox.Lines = _lines.ToArray();
		}

		public void ScrollToBottom()
		{
			_textBox.SelectionStart = _textBox.Text.Length;
			_textBox.ScrollToCaret();
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return _textBox.ReadOnly;
			}
			set
			{
				_textBox.ReadOnly = value;
			}
		}

		[System.ComponentModel.DefaultValue(ScrollBars.Both)]
		public ScrollBars ScrollBars
		{
			get
			{
				return _textBox.Properties.ScrollBars;
			}
			set
			{
				_textBox.Properties.ScrollBars = value;
			}
		}
		
		/// <summary>
		/// Writes a begin line and a blank line, then runs the action. An exception is shown as its
		/// report instead of escaping. The end lines are written even after a failure. With
		/// AddTopToBottom true the block reads upward, with End above Begin.
		/// </summary>
		public void DoActionTimed( Action a )
		{
			DateTime start = DateTime.Now;
			try
			{
				this.ShowText ( string.Format( "Begin @ {0}.", start ) );
				this.ShowText ( " ");
				
				// execute beginning of main body.
				a();
			}
			catch ( Exception x )
			{
				ShowText ( x.GetFullReport() );
			}
			finally
			{
				this.ShowText ( " " );
				this.ShowText ( string.Format( "End. duration {0}", DateTime.Now - start ) );
				this.ShowText ( " " );
				this.ShowText ( " " );
			}
		}

		
		
	}
}
