/*
 * An accordion element whose painting is handed to a drawing object supplied at construction,
 * together with a fixed flag for whether a click may expand it. CustomDraw forwards each draw
 * request to that object unchanged. A change in the accordion's size has no effect on this
 * element.
 */
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps
{
    public partial class NonUserChangableAccordionElement : AccordionControlElement, IBlenderAccordionElement
    {
        #region Constructor
        public NonUserChangableAccordionElement(ICustomDrawAccordionElement customDrawElem, bool allowExpandClick)
        {
            InitializeComponent();
            _customDrawElement = customDrawElem;
            AllowExpandClick = allowExpandClick;
        }
        #endregion

        #region Fields
        private ICustomDrawAccordionElement _customDrawElement;
        #endregion

        #region Public Methods
        /// <summary>
        /// No action is taken on resize, so this element's layout does not follow the accordion's
        /// size.
        /// </summary>
        public void AccordionControlSizeUpdated(Size size)
        {
            
        }

        /// <summary>
        /// Delegate paint responsability to the layout resizer.
        /// </summary>
        /// <param name="e"></param>
        public void CustomDraw(CustomDrawElementEventArgs e)
        {
            // The drawing object is not checked when it is stored, so a null passed to the
            // constructor fails only here, on the first draw.
            _customDrawElement.CustomDrawElement(e);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// This is get-only, so the value given to the constructor holds for the element's whole
        /// lifetime.
        /// </summary>
        public bool AllowExpandClick { get; }
        #endregion

    }
}
