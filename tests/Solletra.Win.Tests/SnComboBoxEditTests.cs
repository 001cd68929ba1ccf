using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.Win.Tests
{
    /// <summary>
    /// The export wizard's File Format list (an SnComboBoxEdit with a super tip, one row at design
    /// time): once dropped down it stays open while the mouse rests on it and shows every format.
    /// </summary>
    public class SnComboBoxEditTests
    {
        [Fact]
        public void AnOpenListWithASuperTipStaysOpenAndShowsEveryItem()
        {
            using (var form = new Form { Width = 400, Height = 200 })
            {
                var edit = new SnComboBoxEdit { Width = 322 };
                edit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
                edit.Properties.DropDownRows = 1;
                edit.SetSuperTip("Choose a format", "File Format", DevExpress.Utils.ToolTipIconType.Hand);
                form.Controls.Add(edit);
                form.Show();
                edit.Properties.Items.AddRange(new object[] { "JPEG", "PNG", "TIFF" });
                edit.SelectedIndex = 0;
                var list = edit.Controls.OfType<ComboBox>().Single();

                edit.ShowPopup();
                typeof(Control).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { System.EventArgs.Empty });
                Application.DoEvents();

                Assert.True(edit.IsPopupOpen);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is DevExpress.Utils.Win.ToolTipControllerBaseWindow && f.Visible);
                Assert.Equal(3, list.MaxDropDownItems);
                edit.ClosePopup();
            }
        }
    }
}
