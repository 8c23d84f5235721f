namespace eCAM.Core.Models
{
    public class CheckBox_ListItem
    {
        /// <summary>
        /// Typed as object so lists can hold ids of any key type.
        /// </summary>
        public object pkItemId { get; set; }
        /// <summary>
        /// List Item Title
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// List Item Icon
        /// </summary>
        public string Icon { get; set; }
        /// <summary>
        /// True if this item is Disabled
        /// </summary>
        public bool Disabled { get; set; }
        /// <summary>
        /// True if Item is Selected
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Untyped slot for whatever object owns or holds the item.
        /// </summary>
        public object Container { get; set; }
        /// <summary>
        /// String displayed after CheckBox
        /// </summary>
        public string PostStringDescription_Spannable { get; set; }
        /// <summary>
        /// string colour of PostStringDescription_Spannable
        /// </summary>
        public string PostStringDescription_Color { get; set; }
    }
}
