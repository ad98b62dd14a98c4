// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web.UI.WebControls;

namespace Telerik.Cms.Engine.WebControls
{
    /// <summary>
    /// A public-site control that lists the months that have content items, linking to a content view of each month.
    /// </summary>
    public abstract class ContentArchive : CompositeControl
    {
        /// <summary>
        /// Gets the query key that names a single item.
        /// </summary>
        public abstract string ContentItemKey { get; }

        /// <summary>
        /// Gets the query key that names the provider of a single item.
        /// </summary>
        public abstract string ContentProviderKey { get; }

        /// <summary>
        /// Gets or sets the name of the provider whose items are counted.
        /// </summary>
        public virtual string ProviderName
        {
            get { return (string)this.ViewState["ProviderName"]; }
            set { this.ViewState["ProviderName"] = value; }
        }

        /// <summary>
        /// Gets or sets the virtual path of the layout template; when empty, the embedded <see cref="LayoutTemplateName"/> is used.
        /// </summary>
        public virtual string LayoutTemplatePath
        {
            get { return (string)this.ViewState["LayoutTemplatePath"]; }
            set { this.ViewState["LayoutTemplatePath"] = value; }
        }

        /// <summary>
        /// Gets the name of the embedded layout template.
        /// </summary>
        public abstract string LayoutTemplateName { get; }

        /// <summary>
        /// Gets the name of the provider used when <see cref="ProviderName"/> is empty.
        /// </summary>
        /// <returns>The provider name.</returns>
        protected abstract string GetDefaultContentProvider();
    }
}
