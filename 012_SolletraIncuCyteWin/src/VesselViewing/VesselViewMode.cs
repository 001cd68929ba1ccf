using Solletra.IncuCyte.Win.VesselViewing.Jobs;
using System;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    /// <summary>
    /// Base for the vessel view display modes. Equality and hashing depend only on the runtime
    /// type, so any two instances of one subclass are interchangeable, and a subclass that adds
    /// state will still compare equal to another instance of itself. The query flags default to
    /// false, and each subclass overrides only those that apply to it.
    /// </summary>
    public abstract class VesselViewMode
    {
        #region Properties

        /// <summary>
        /// Created on first access through Standard and reused afterwards; since equality is by
        /// type, a separately constructed StandardVesselViewMode still equals this one.
        /// </summary>
        private static StandardVesselViewMode _standard;
        /// <summary>
        /// Created on first access through Job and reused afterwards, on the same terms as the
        /// standard mode.
        /// </summary>
        private static JobVesselViewMode _job;
        #endregion
        #region Static
        /// <summary>
        /// Gets the standard mode.
        /// </summary>
        /// <value>The standard mode.</value>
        public static StandardVesselViewMode Standard => _standard ?? (_standard = new StandardVesselViewMode()); 
        /// <summary>
        /// Gets the job mode.
        /// </summary>
        /// <value>The job mode.</value>
        public static JobVesselViewMode Job => _job ?? (_job = new JobVesselViewMode()); 
        #endregion

        #region Querying methods and properties
        /// <summary>
        /// Gets a value indicating whether [is job mode].
        /// </summary>
        /// <value><c>true</c> if [is job mode]; otherwise, <c>false</c>.</value>
        public virtual bool IsJobMode => false;
        /// <summary>
        /// Determines whether this instance is standard mode.
        /// </summary>
        /// <returns><c>true</c> if this instance is standard mode; otherwise, <c>false</c>.</returns>
        public virtual bool IsStandardMode => false;
        /// <summary>
        /// Determines whether this instance is chipping mode.
        /// </summary>
        /// <returns><c>true</c> if this instance is chipping mode; otherwise, <c>false</c>.</returns>
        public virtual bool IsChippingMode => false;
        /// <summary>
        /// Determines whether this instance is navigation filtered.
        /// </summary>
        /// <returns><c>true</c> if this instance is navigation filtered; otherwise, <c>false</c>.</returns>
        public virtual bool IsNavigationFiltered => false;
        #endregion
        #region Comparing methods
        /// <summary>
        /// Determines whether the specified mode is equal to this instance.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns><c>true</c> if the runtime types of both modes are the same; otherwise, <c>false</c>.</returns>
        public bool Equals(VesselViewMode mode) => mode != null && Equals(GetType(), mode.GetType());
        #endregion

        #region Methods - Querying
        /// <summary>
        /// Gets the main label text.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>string.</returns>
        public abstract string GetMainLabelText(IVesselViewContext context);
        /// <summary>
        /// Gets the main label mouse over.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>string.</returns>
        public abstract string GetMainLabelMouseOver(IVesselViewContext context);
        #endregion
        #region Properties - Styles

        /// <summary>
        /// Gets the color of the panel background.
        /// </summary>
        /// <value>The color of the panel background.</value>
        public abstract Color PanelBackColor { get; }
        /// <summary>
        /// Gets the color of the main label back.
        /// </summary>
        /// <value>The color of the main label back.</value>
        public abstract Color MainLabelBackColor { get; }
        /// <summary>
        /// Gets the color of the collapser hover color.
        /// </summary>
        /// <value>The color of the collapser hover.</value>
        public abstract Color CollapserHoverColor { get; }
        /// <summary>
        /// Gets the color of the collapser standard.
        /// </summary>
        /// <value>The color of the collapser standard.</value>
        public abstract Color CollapserStandardColor { get; }
        /// <summary>
        /// Gets a value indicating whether this instance is main label checkbox expected.
        /// </summary>
        /// <value><c>true</c> if this instance is main label checkbox expected; otherwise, <c>false</c>.</value>
        public abstract bool IsMainLabelCheckboxExpected { get; }
        #endregion
        #region Properties - Behaviours
        /// <summary>
        /// Gets a value indicating whether [lock jobs grid].
        /// </summary>
        /// <value><c>true</c> if [lock jobs grid]; otherwise, <c>false</c>.</value>
        public abstract bool LockJobsGrid { get; }
        /// <summary>
        /// Gets a value indicating whether [collapse jobs grids].
        /// </summary>
        /// <value><c>true</c> if [collapse jobs grids]; otherwise, <c>false</c>.</value>
        public abstract bool CollapseJobsGrids { get; }
        #endregion
        #region Properties from context
        /// <summary>
        /// Gets the exit button text.
        /// </summary>
        /// <value>The exit button text.</value>
        public virtual string ExitButtonText => string.Empty;
        /// <summary>
        /// Gets a value indicating whether [exit requires nulling job].
        /// </summary>
        /// <value><c>true</c> if [exit requires nulling job]; otherwise, <c>false</c>.</value>
        public virtual bool ExitRequiresNullingJob => false;
        #endregion

        #region ToString

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // The text is the subclass name, so renaming a mode class changes what ToString
            // returns to any caller that shows or stores it.
            return GetType().Name;
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as the default hash function. 
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Hashing the runtime type keeps hash codes in step with Equals: instances of the same
            // subclass are equal and must land in the same bucket when modes are used as
            // dictionary keys or in sets.
            return GetType().GetHashCode();
        }
        #endregion

        #region Equals
        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // Non-mode objects and null fall through "as" to null, which the typed overload
            // answers with false, so comparing with a string or any other type never throws.
            return Equals(obj as VesselViewMode);
        }
        #endregion

    }
}
