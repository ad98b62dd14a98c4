// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// What the older back-office <see cref="ControlPanel"/> shows.
    /// </summary>
    public enum ControlPanelMode
    {
        /// <summary>
        /// The list of content items.
        /// </summary>
        Content,

        /// <summary>
        /// The form for a new content item.
        /// </summary>
        CreateContent,

        /// <summary>
        /// The editor of a content item.
        /// </summary>
        EditContent,

        /// <summary>
        /// The form for a new child of a content item.
        /// </summary>
        CreateChildContent,

        /// <summary>
        /// The editor of the item named by the panel's item id.
        /// </summary>
        Edit,

        /// <summary>
        /// The permissions of the provider.
        /// </summary>
        Permissions,

        /// <summary>
        /// The categories of the provider.
        /// </summary>
        Categories,

        /// <summary>
        /// The tags of the provider.
        /// </summary>
        Tags,

        /// <summary>
        /// The comments of the provider.
        /// </summary>
        Comments
    }

    /// <summary>
    /// The values of <see cref="ControlPanelMode"/>, reached through <see cref="ControlPanel.Modes"/>.
    /// </summary>
    /// <remarks>
    /// The module writes "ControlPanel.Modes.Content" where "ControlPanel" is an inherited property, so the modes must
    /// be instance members of an object rather than a nested enum.
    /// </remarks>
    public sealed class ControlPanelModes
    {
        /// <summary>
        /// The list of content items.
        /// </summary>
        public readonly ControlPanelMode Content = ControlPanelMode.Content;

        /// <summary>
        /// The form for a new content item.
        /// </summary>
        public readonly ControlPanelMode CreateContent = ControlPanelMode.CreateContent;

        /// <summary>
        /// The editor of a content item.
        /// </summary>
        public readonly ControlPanelMode EditContent = ControlPanelMode.EditContent;

        /// <summary>
        /// The form for a new child of a content item.
        /// </summary>
        public readonly ControlPanelMode CreateChildContent = ControlPanelMode.CreateChildContent;

        /// <summary>
        /// The editor of the item named by the panel's item id.
        /// </summary>
        public readonly ControlPanelMode Edit = ControlPanelMode.Edit;

        /// <summary>
        /// The permissions of the provider.
        /// </summary>
        public readonly ControlPanelMode Permissions = ControlPanelMode.Permissions;

        /// <summary>
        /// The categories of the provider.
        /// </summary>
        public readonly ControlPanelMode Categories = ControlPanelMode.Categories;

        /// <summary>
        /// The tags of the provider.
        /// </summary>
        public readonly ControlPanelMode Tags = ControlPanelMode.Tags;

        /// <summary>
        /// The comments of the provider.
        /// </summary>
        public readonly ControlPanelMode Comments = ControlPanelMode.Comments;

        /// <summary>
        /// The one instance every panel returns.
        /// </summary>
        internal static readonly ControlPanelModes Instance = new ControlPanelModes();

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlPanelModes"/> class.
        /// </summary>
        private ControlPanelModes()
        {
        }
    }
}
