/*
 * Dialog that shows a MultiLineTextBox above a Close button panel and can resize itself to fit the
 * text it holds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

using Solletra;
using Solletra.Text;
using Solletra.Win.Text;
using Solletra.Win.Forms;
using SSS = Solletra.SystemNamespaceExtensions;

namespace Solletra.Win.Text
{
	[ExcludeFromCodeCoverage]
	public partial class MultiLineTextBoxForm : SnFormBase
	{
		
		
		public MultiLineTextBoxForm ( )
		{
		}

		public MultiLineTextBox TextBox
		{
			get
			{
				return _textBox;
			}
		}
		
		
		/// <summary>
		/// The client area becomes the text size plus the button panel height. Then each outer
		/// dimension is raised to minSize if it is smaller.
		/// </summary>
		public void SizeToText( Size minSize )
		{
			Size sizeNeeded = GetMultiLineTextSize( TextBox, TextBox.TextBoxText );
			this.ClientSize = new Size(sizeNeeded.Width, sizeNeeded.Height + _buttonPanel.Height);
			
			int width = Math.Max( minSize.Width, this.Size.Width);
			int height = Math.Max( minSize.Height, this.Size.Height );
			
			this.Size = new Size( width, height );
		}
		
		void _closeButton_Click(object sender, EventArgs e)
		{
			 this.Close();
		}
		
		
		Size GetMultiLineTextSize ( Control graphicsProvider, string s )
		{
			string[] all = s.Split ( new string[]{System.Environment.NewLine}, StringSplitOptions.None );
			int width;
			int height;
			using ( Graphics g = graphicsProvider.CreateGraphics() )
			{
				width = SSS::StringHelper.One.MaxWidth(all, graphicsProvider.Font, g);
			} 
			// Height is the number of split pieces times the font's line height: two lines at a
			// 13-pixel font give 26. An empty string still yields one piece.
			height = all.Length * graphicsProvider.Font.Height;
			return new Size(width, height);
		}
		
	}
}
