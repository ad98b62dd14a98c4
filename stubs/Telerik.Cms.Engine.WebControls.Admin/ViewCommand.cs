// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// A back-office control that shows views; lets nested view controls of different host types find each other.
    /// </summary>
    internal interface IViewModeControl
    {
        /// <summary>
        /// Gets the type names from the root panel down to this control, the root panel first.
        /// </summary>
        string[] ViewPath { get; }

        /// <summary>Gets the views the control registered.</summary>
        IList<ViewInfo> Views { get; }
    }

    /// <summary>
    /// A view registered by a view control.
    /// </summary>
    internal sealed class ViewInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewInfo"/> class.
        /// </summary>
        public ViewInfo(Type viewType, string id, string title)
        {
            this.ViewType = viewType;
            this.Id = id;
            this.Title = title;
        }

        /// <summary>Gets the type of the view.</summary>
        public Type ViewType { get; }

        /// <summary>Gets the ID the view control gets.</summary>
        public string Id { get; }

        /// <summary>Gets the title of the view.</summary>
        public string Title { get; }
    }

    /// <summary>
    /// Builds view commands: URLs of the current page that select a back-office view,
    /// "page?view=Root/View/SubView&amp;param=value&amp;message=text" plus the page's other query values
    /// (such as "module").
    /// </summary>
    /// <remarks>
    /// "view" is the path of type names from the root panel down to the view to show; each view control on it shows
    /// the view named at its own position, or its first view. "param" is the argument of the view named last (an
    /// item id or a filter), "message" a text for it to show, "DataProvider" the provider chosen in the request (a
    /// request item) or before it.
    /// </remarks>
    internal static class ViewCommand
    {
        /// <summary>The query key of the view path.</summary>
        internal const string ViewKey = "view";

        /// <summary>The query key of the view's argument.</summary>
        internal const string ParamKey = "param";

        /// <summary>The query key of the view's message.</summary>
        internal const string MessageKey = "message";

        /// <summary>The query key (and request item) of the chosen provider, the module's name for it.</summary>
        internal const string ProviderKey = "DataProvider";

        /// <summary>
        /// Builds the view command of a path of type names and an optional argument.
        /// </summary>
        internal static string Build(IEnumerable<string> path, string param)
        {
            HttpContext context = HttpContext.Current;
            StringBuilder url = new StringBuilder(context != null ? context.Request.FilePath : string.Empty);
            url.Append('?').Append(ViewKey).Append('=').Append(string.Join("/", path));
            if (param != null)
            {
                url.Append('&').Append(ParamKey).Append('=').Append(HttpUtility.UrlEncode(param));
            }

            if (context != null)
            {
                foreach (string key in context.Request.QueryString.AllKeys)
                {
                    if (key != null && !new string[] { ViewKey, ParamKey, MessageKey, ProviderKey }.Contains(key, StringComparer.OrdinalIgnoreCase))
                    {
                        url.Append('&').Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(context.Request.QueryString[key]));
                    }
                }

                string provider = (string)context.Items[ProviderKey] ?? context.Request.QueryString[ProviderKey];
                if (provider != null)
                {
                    url.Append('&').Append(ProviderKey).Append('=').Append(HttpUtility.UrlEncode(provider));
                }
            }

            return url.ToString();
        }

        /// <summary>
        /// Gets the view path of a control that shows views, or an empty one.
        /// </summary>
        internal static string[] PathOf(Control control)
        {
            IViewModeControl viewControl = control as IViewModeControl;
            return viewControl != null ? viewControl.ViewPath : new string[0];
        }

        /// <summary>
        /// Finds the nearest ancestor of a control that shows views, or null.
        /// </summary>
        internal static IViewModeControl FindEnclosing(Control control)
        {
            Control parent = control.Parent;
            while (parent != null && !(parent is IViewModeControl))
            {
                parent = parent.Parent;
            }

            return (IViewModeControl)parent;
        }

        /// <summary>
        /// Gets a query value of the current request, or null.
        /// </summary>
        internal static string Query(HttpContext context, string key)
        {
            return context != null ? context.Request.QueryString[key] : null;
        }
    }
}
