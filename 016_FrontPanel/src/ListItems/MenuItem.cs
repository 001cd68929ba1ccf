using System;

namespace FrontPanel.ListItems
{
    /// <summary>
    /// A menu row's icon, text and tap action; the IDs are resource values such as those in
    /// Resource.
    /// </summary>
    public class MenuItem
    {
        /// <summary>
        /// Resource ID of PNG icon
        /// </summary>
        public int IconResourceId { get; set; }

        /// <summary>
        /// Resource ID of title from strings resource
        /// </summary>
        public int TitleResourceId { get; set; }

        /// <summary>
        /// Resource ID of description from strings resource
        /// </summary>
        public int DescriptionResourceId { get; set; }

        /// <summary>
        /// Action to call if an item in the menu is clicked
        /// </summary>
        public Action ClickAction { get; set; }
    }
}
