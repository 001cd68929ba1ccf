using System;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Blended image parameters
    /// </summary>
    public class ImageParameters
    {
        #region ----- CONSTRUCTORS -----

        /// <summary>
        /// Creates an instance of the blended image parameters object.
        /// </summary>
        public ImageParameters()
        {
            // A new parameter set starts out enabled.
            SetDefaultValues();
        }

        /// <summary>
        /// Creates an instance of the blended image parameters object by specifying
        /// another object (copy constructor).
        /// </summary>
        /// <param name="other"></param>
        protected ImageParameters(ImageParameters other)
        {
            // The copy constructor skips SetDefaultValues and takes every value from the source,
            // so a derived class must copy its own fields in its own copy constructor.
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            IsEnabled = other.IsEnabled;
        }

        #endregion ----- CONSTRUCTORS -----

        #region ----- PUBLIC PROPERTIES -----

        /// <summary>
        /// Indicates whether this image is enabled or not.
        /// </summary>
        public bool IsEnabled { get; set; }

        #endregion ----- PUBLIC PROPERTIES -----

        #region ------ PRIVATE METHODS -----

        /// <summary>
        /// Sets the default values for the entity.
        /// </summary>
        private void SetDefaultValues()
        {
            IsEnabled = true;
        }

        #endregion ------ PRIVATE METHODS -----
    }
}
