/*
 * A non-selectable tree node whose item is its own text. The given font is used unchanged, and
 * items are equal only when the strings match by ordinal comparison.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Exports
{
	public class ExportFormatProviderTextOnlyNode : ExportFormatProviderTreeNode
	{
		public ExportFormatProviderTextOnlyNode(string nodeText, string toolTipText, Font f) : base()
		{
			Item = nodeText;
			Text = nodeText;
			ToolTipText = toolTipText;
			NodeFont = f;
		}

		public override object Item { get; protected set; }

		public string MyItem
		{
			get
			{
				return Item as string;
			}
		}

		public override bool EqualItems(object obj)
		{
			string obj1 = obj as string;

			if (obj1 == null)
			{
				return false;
			}

			return MyItem.Equals(obj1);
		}

		public override bool IsSelectable
		{
			get { return false; }
		}
	}
}
