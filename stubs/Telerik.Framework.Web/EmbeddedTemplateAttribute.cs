// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Framework.Web
{
    /// <summary>
    /// Marks a template path property with the embedded template used when the path is empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EmbeddedTemplateAttribute : Attribute
    {
        private readonly string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmbeddedTemplateAttribute"/> class.
        /// </summary>
        /// <param name="resourceName">The manifest resource name of the embedded template.</param>
        /// <param name="description">The description of the template.</param>
        /// <param name="defaultExtPath">The folder that external copies of the template go in by default.</param>
        /// <param name="isFrontEnd">True for a template of the public site; false for the back office.</param>
        /// <param name="lastModified">The date the template was last changed.</param>
        public EmbeddedTemplateAttribute(string resourceName, string description, string defaultExtPath, bool isFrontEnd, string lastModified)
        {
            this.ResourceName = resourceName;
            this.description = description;
            this.DefaultExtPath = defaultExtPath;
            this.IsFrontEnd = isFrontEnd;
            this.LastModified = lastModified;
        }

        /// <summary>
        /// Gets the manifest resource name of the embedded template.
        /// </summary>
        public string ResourceName { get; private set; }

        /// <summary>
        /// Gets the description of the template.
        /// </summary>
        public virtual string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Gets the folder that external copies of the template go in by default.
        /// </summary>
        public string DefaultExtPath { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the template is for the public site.
        /// </summary>
        public bool IsFrontEnd { get; private set; }

        /// <summary>
        /// Gets the date the template was last changed.
        /// </summary>
        public string LastModified { get; private set; }
    }
}
