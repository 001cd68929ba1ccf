/*
 * Base form whose constructor runs PreInitialize, InitializeComponent and PostInitialize in that
 * order, with PostInitialize calling SnInitialize. These virtual calls run before any derived
 * constructor body, so overrides see derived field initializers but not assignments made in
 * derived constructors.
 */
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
    public class SnFormBase : XtraForm
    {
        public SnFormBase()
        {
            InitializeFormBase();
        }

        protected virtual void InitializeComponent()
        {
        }

        protected virtual void PreInitialize()
        {
        }

        /// <summary>
        /// An override that skips the base call also skips SnInitialize.
        /// </summary>
        protected virtual void PostInitialize()
        {
            this.SnInitialize();
        }

        #region Private methods

        private void InitializeFormBase()
        {
            PreInitialize();
            InitializeComponent();
            PostInitialize();
        }

        #endregion
    }
}
