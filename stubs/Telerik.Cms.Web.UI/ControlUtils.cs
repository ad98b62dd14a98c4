// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web;
using System.Web.UI;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// Helpers for templates and controls.
    /// </summary>
    public static class ControlUtils
    {
        /// <summary>
        /// Gets a control's template: the file at the path when one is given, otherwise the embedded template of that
        /// name from whichever loaded assembly holds it, served by <see cref="EmbeddedTemplateProvider"/>.
        /// </summary>
        /// <param name="templatePath">The virtual path of the template, or empty.</param>
        /// <param name="embeddedTemplateName">The manifest resource name of the embedded template.</param>
        /// <param name="assemblyInfo">Not used: every loaded assembly is searched.</param>
        /// <param name="controlType">Not used.</param>
        /// <param name="templateOwnerType">Not used.</param>
        /// <param name="templateKey">Not used: templates are not kept per key.</param>
        /// <returns>The template, or null when there is no path and no such embedded template.</returns>
        public static ITemplate GetTemplate(string templatePath, string embeddedTemplateName, Type assemblyInfo, Type controlType, Type templateOwnerType, string templateKey)
        {
            if (!string.IsNullOrEmpty(templatePath))
            {
                return ControlUtils.LoadTemplate(templatePath);
            }

            if (string.IsNullOrEmpty(embeddedTemplateName) || EmbeddedTemplateProvider.FindAssembly(embeddedTemplateName) == null)
            {
                return null;
            }

            return ControlUtils.LoadTemplate(EmbeddedTemplateProvider.Folder + embeddedTemplateName);
        }

        /// <summary>
        /// Gets a template: the one at the path when a path is given, otherwise a new <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The default template.</typeparam>
        /// <param name="templatePath">The virtual path of the template, or empty.</param>
        /// <returns>The template.</returns>
        public static ITemplate GetTemplate<T>(string templatePath)
            where T : ITemplate, new()
        {
            if (string.IsNullOrEmpty(templatePath))
            {
                return new T();
            }

            return ControlUtils.LoadTemplate(templatePath);
        }

        /// <summary>
        /// Finds a descendant of a control by ID, depth first.
        /// </summary>
        /// <param name="root">The control whose descendants are searched.</param>
        /// <param name="id">The ID to find.</param>
        /// <returns>The first descendant with that ID, or null.</returns>
        internal static Control FindDescendant(Control root, string id)
        {
            if (root == null || string.IsNullOrEmpty(id))
            {
                return null;
            }

            foreach (Control child in root.Controls)
            {
                if (child.ID == id)
                {
                    return child;
                }

                Control found = ControlUtils.FindDescendant(child, id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Loads a template file through the page of the current request.
        /// </summary>
        private static ITemplate LoadTemplate(string templatePath)
        {
            Page page = HttpContext.Current != null ? HttpContext.Current.Handler as Page : null;
            if (page == null)
            {
                throw new InvalidOperationException("The template \"" + templatePath + "\" can only be loaded while a page handles the request.");
            }

            return page.LoadTemplate(templatePath);
        }
    }
}
