using System.Reflection;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A gating plot's min and max boxes take an empty value (null input is allowed);
    /// the bound of a cleared box becomes 0, as the view promises, instead of failing.
    /// </summary>
    public class GatingSettingsTests
    {
        [Fact]
        public void AClearedMinBoxGivesZero()
        {
            using (var view = new ConfigureGatingSettingsView())
            {
                var minX = (BaseEdit)typeof(ConfigureGatingSettingsView).GetField("_minXSpinEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                minX.EditValue = 5m;
                Assert.Equal(5d, view.ViewModel.MinX);

                minX.EditValue = null;

                Assert.Equal(0d, view.ViewModel.MinX);
            }
        }
    }
}
