// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Gets the key that templates of this control are looked up with, inherited from the enclosing view controls when this one has none.
        /// </summary>
        string TemplateKey { get; }
    }

    /// <summary>
    /// Builds view commands, the query strings that select a back-office view:
    /// "?view=Root/View/SubView&amp;param=value&amp;message=text".
    /// </summary>
    /// <remarks>
    /// "view" is the path of type names from the root panel down to the view to show. Every view control on that
    /// path shows the view named after its own position; a control whose next name is missing or unknown shows its
    /// first view. "param" is an optional argument for the view named last (an item id or a filter), and "message"
    /// an optional text for it to show. All values are URL-encoded.
    /// </remarks>
    internal static class ViewCommand
    {
        /// <summary>
        /// The query key that holds the view path.
        /// </summary>
        internal const string ViewKey = "view";

        /// <summary>
        /// The query key that holds the argument of the view named last.
        /// </summary>
        internal const string ParamKey = "param";

        /// <summary>
        /// The query key that holds a message for the view named last.
        /// </summary>
        internal const string MessageKey = "message";

        /// <summary>
        /// The character that separates the type names of the view path.
        /// </summary>
        internal const char PathSeparator = '/';

        /// <summary>
        /// Builds a view command from a path of type names and an optional argument.
        /// </summary>
        /// <param name="path">The type names from the root panel down to the view to show.</param>
        /// <param name="param">The argument of the view, or null for none.</param>
        /// <returns>The query string, starting with "?".</returns>
        internal static string Build(IList<string> path, string param)
        {
            StringBuilder command = new StringBuilder("?");
            command.Append(ViewKey).Append('=');
            for (int i = 0; i < path.Count; i++)
            {
                if (i > 0)
                {
                    command.Append(PathSeparator);
                }

                command.Append(HttpUtility.UrlEncode(path[i]));
            }

            if (param != null)
            {
                command.Append('&').Append(ParamKey).Append('=').Append(HttpUtility.UrlEncode(param));
            }

            return command.ToString();
        }

        /// <summary>
        /// Gets the type names of a path of types.
        /// </summary>
        /// <param name="types">The types from the root panel down to a view.</param>
        /// <returns>The type names, in the same order.</returns>
        internal static string[] NamesOf(Type[] types)
        {
            if (types == null)
            {
                throw new ArgumentNullException("types");
            }

            string[] names = new string[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                names[i] = types[i].Name;
            }

            return names;
        }

        /// <summary>
        /// Gets the view path of a control: its own path when it shows views, otherwise none.
        /// </summary>
        /// <param name="control">The control, or null.</param>
        /// <returns>The type names from the root panel down to the control, or an empty array.</returns>
        internal static string[] PathOf(Control control)
        {
            IViewModeControl viewControl = control as IViewModeControl;
            return viewControl != null ? viewControl.ViewPath : new string[0];
        }

        /// <summary>
        /// Finds the nearest enclosing view control of a control.
        /// </summary>
        /// <param name="control">The control to start from; it is not itself considered.</param>
        /// <returns>The nearest ancestor that shows views, or null when there is none.</returns>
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
        /// Gets the view path requested by the current request.
        /// </summary>
        /// <param name="context">The current request, or null.</param>
        /// <returns>The requested type names, or an empty array when none is requested.</returns>
        internal static string[] Requested(HttpContext context)
        {
            string value = context != null ? context.Request.QueryString[ViewKey] : null;
            if (string.IsNullOrEmpty(value))
            {
                return new string[0];
            }

            return value.Split(PathSeparator);
        }
    }
}
