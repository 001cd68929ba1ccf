/*
 * Gives a group of image stacks a name and an ID; the stack list starts empty and callers add to
 * it directly.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageStackSet
    {
        private readonly string _stackSetName;
        private readonly int _id;

        public ImageStackSet(string stackSetName, int id)
        {
            _stackSetName = stackSetName;
            Stacks = new List<ImageStack>();
            _id = id;
        }

        public int ID
        {
            get { return (_id); }
        }

        public List<ImageStack> Stacks { get; private set; }

        /// <summary>
        /// Returns the name passed to the constructor rather than the type name, even when that
        /// name is null.
        /// </summary>
        public override string ToString()
        {
            return (_stackSetName);
        }
    }
}
