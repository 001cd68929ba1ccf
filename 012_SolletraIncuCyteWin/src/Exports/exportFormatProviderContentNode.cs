/*
 * Wraps a generic image format provider description as a selectable tree node, labelled with its
 * image type description and tooltip. Two items count as equal when their TypeGroup values match.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System.Drawing;
using System;

namespace Solletra.IncuCyte.Win.Exports
{
	public class ExportFormatProviderContentNode : ExportFormatProviderTreeNode
	{
		public ExportFormatProviderContentNode(
			GenericImageFormatProviderDescription provDesc,
			Font f)
			: base()
		{
			SnAssert.NotNull(provDesc);
			Item = provDesc;
			Text = provDesc.ImageTypeDescription;
			ToolTipText = provDesc.ToolTipText;

			// Copies every font attribute but forces Regular style, so a bold or italic font
			// passed in still shows plain.
			NodeFont = new Font(f.FontFamily, f.Size, FontStyle.Regular, f.Unit, f.GdiCharSet, f.GdiVerticalFont);
		}

		public override object Item { get; protected set; }

		public GenericImageFormatProviderDescription MyItem
		{
			get
			{
				return Item as GenericImageFormatProviderDescription;
			}
		}

		public override bool EqualItems(object obj)
		{
			var obj1 = obj as GenericImageFormatProviderDescription;

			if (obj1 == null)
			{
				return false;
			}

			return MyItem.TypeGroup.Equals(obj1.TypeGroup);
		}

		public override bool IsSelectable
		{
			get { return true; }
		}

		public override string ToString()
		{
			return this.Text;
		}

	}
}
