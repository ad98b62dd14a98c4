// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// A back-office control that shows one of the views it registers in <see cref="CreateViews"/>: the one the
    /// request's view command names at its place (see <see cref="ViewCommand"/>), else the first. A control without
    /// views shows its layout template in <see cref="Container"/>.
    /// </summary>
    /// <typeparam name="THost">The type of the control that shows this one as a view.</typeparam>
    public class ViewModeControl<THost> : CompositeControl, IViewModeControl
        where THost : Control
    {
        private readonly List<ViewInfo> views = new List<ViewInfo>();
        private GenericContainer container;
        private THost host;

        /// <summary>
        /// Gets or sets the virtual path of the layout template; when empty, the embedded <see cref="LayoutTemplateName"/> is used.
        /// </summary>
        public virtual string LayoutTemplatePath
        {
            get { return (string)this.ViewState["LayoutTemplatePath"]; }
            set { this.ViewState["LayoutTemplatePath"] = value; }
        }

        /// <summary>
        /// Gets the manifest resource name of the embedded layout template.
        /// </summary>
        protected virtual string LayoutTemplateName
        {
            get { return null; }
        }

        /// <summary>
        /// Gets an extra key the layout template is looked up with, such as a provider name.
        /// </summary>
        protected virtual string AdditionalTemplateKey
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the nearest ancestor of type <typeparamref name="THost"/>; a root control of that type is its own host.
        /// </summary>
        protected THost Host
        {
            get
            {
                if (this.host == null)
                {
                    Control parent = this.Parent;
                    while (parent != null && !(parent is THost))
                    {
                        parent = parent.Parent;
                    }

                    this.host = (parent as THost) ?? (this as THost);
                }

                return this.host;
            }
        }

        /// <summary>
        /// Gets the container the layout template is instantiated in; null for a control that shows views.
        /// </summary>
        protected GenericContainer Container
        {
            get
            {
                this.EnsureChildControls();
                return this.container;
            }
        }

        /// <summary>
        /// Gets the views registered by <see cref="CreateViews"/>.
        /// </summary>
        internal IList<ViewInfo> Views
        {
            get { return this.views; }
        }

        /// <summary>
        /// Gets the views registered by <see cref="CreateViews"/>.
        /// </summary>
        IList<ViewInfo> IViewModeControl.Views
        {
            get { return this.views; }
        }

        /// <summary>
        /// Gets the view the request names at this control's place in the view path, else the first view.
        /// </summary>
        internal ViewInfo SelectedView
        {
            get
            {
                string[] own = ((IViewModeControl)this).ViewPath;
                string[] requested = (ViewCommand.Query(this.Context, ViewCommand.ViewKey) ?? string.Empty).Split('/');
                ViewInfo named = requested.Length > own.Length && requested.Take(own.Length).SequenceEqual(own)
                    ? this.views.FirstOrDefault(v => v.ViewType.Name == requested[own.Length])
                    : null;
                return named ?? this.views[0];
            }
        }

        /// <summary>
        /// Gets the argument of the view command ("param"), or null.
        /// </summary>
        internal string ViewParameter
        {
            get { return ViewCommand.Query(this.Context, ViewCommand.ParamKey); }
        }

        /// <summary>
        /// Gets the type names from the root panel down to this control.
        /// </summary>
        string[] IViewModeControl.ViewPath
        {
            get
            {
                IViewModeControl enclosing = ViewCommand.FindEnclosing(this);
                return (enclosing != null ? enclosing.ViewPath : new string[0]).Concat(new string[] { this.GetType().Name }).ToArray();
            }
        }

        /// <summary>
        /// Redirects the browser to a view of the host.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view.</typeparam>
        /// <param name="param">The argument of the view, or null.</param>
        public void NavigateHostCommand<TView>(string param)
        {
            this.NavigateHostCommand<TView>(param, null);
        }

        /// <summary>
        /// Redirects the browser to a view of the host with a message for it.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view.</typeparam>
        /// <param name="param">The argument of the view, or null.</param>
        /// <param name="message">The message, or null.</param>
        public void NavigateHostCommand<TView>(string param, string message)
        {
            string command = this.CreateHostViewCommand<TView>(param);
            this.Context.Response.Redirect(string.IsNullOrEmpty(message) ? command : command + "&" + ViewCommand.MessageKey + "=" + HttpUtility.UrlEncode(message));
        }

        /// <summary>
        /// Registers the views of this control; the first one registered is shown by default.
        /// </summary>
        protected virtual void CreateViews()
        {
        }

        /// <summary>
        /// Registers a view.
        /// </summary>
        /// <typeparam name="TView">The type of the view.</typeparam>
        protected void AddView<TView>()
            where TView : Control, new()
        {
            this.AddView<TView>(null, null, null, null, null);
        }

        /// <summary>
        /// Registers a view with its title.
        /// </summary>
        /// <typeparam name="TView">The type of the view.</typeparam>
        /// <param name="viewName">The ID of the view control; null means the type name.</param>
        /// <param name="titleKey">The resource key of the view's title; without one the title is the type name.</param>
        /// <param name="descriptionKey">The resource key of the view's description (not shown).</param>
        /// <param name="commandKey">The key of the view's command (not used: commands name the view's type).</param>
        /// <param name="resources">The resources the keys are looked up in.</param>
        protected void AddView<TView>(string viewName, string titleKey, string descriptionKey, string commandKey, ResourceManager resources)
            where TView : Control, new()
        {
            string title = resources != null && !string.IsNullOrEmpty(titleKey) ? resources.GetString(titleKey) : null;
            this.views.Add(new ViewInfo(typeof(TView), viewName ?? typeof(TView).Name, title ?? typeof(TView).Name));
        }

        /// <summary>
        /// Creates the command that shows a view of the host.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view.</typeparam>
        /// <returns>The URL of the view.</returns>
        protected string CreateHostViewCommand<TView>()
        {
            return this.CreateHostViewCommand<TView>(null);
        }

        /// <summary>
        /// Creates the command that shows a view of the host with an argument.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view.</typeparam>
        /// <param name="param">The argument of the view, or null.</param>
        /// <returns>The URL of the view.</returns>
        protected string CreateHostViewCommand<TView>(string param)
        {
            return ViewCommand.Build(ViewCommand.PathOf(this.Host).Concat(new string[] { typeof(TView).Name }), param);
        }

        /// <summary>
        /// Creates the command that shows the view at the end of a path from the root panel.
        /// </summary>
        /// <param name="viewPath">The types from the root panel down to the view.</param>
        /// <returns>The URL of the view.</returns>
        protected string CreateRootViewCommand(Type[] viewPath)
        {
            return this.CreateRootViewCommand(null, viewPath);
        }

        /// <summary>
        /// Creates the command that shows the view at the end of a path from the root panel, with an argument.
        /// </summary>
        /// <param name="param">The argument of the view, or null.</param>
        /// <param name="viewPath">The types from the root panel down to the view.</param>
        /// <returns>The URL of the view.</returns>
        protected string CreateRootViewCommand(string param, Type[] viewPath)
        {
            return ViewCommand.Build(viewPath.Select(t => t.Name), param);
        }

        /// <summary>
        /// Sets the URL of a required link of the layout template.
        /// </summary>
        internal void SetLink(string id, string url)
        {
            this.Container.GetControl<HyperLink>(id, true).NavigateUrl = url;
        }

        /// <summary>
        /// Adds the selected view, or the layout template when this control has no views.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            this.views.Clear();
            this.container = null;
            this.CreateViews();
            if (this.views.Count > 0)
            {
                ViewInfo selected = this.SelectedView;
                Control view = (Control)Activator.CreateInstance(selected.ViewType);
                view.ID = selected.Id;
                this.Controls.Add(view);
                return;
            }

            this.container = new GenericContainer();
            ITemplate template = ControlUtils.GetTemplate(this.LayoutTemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), this.AdditionalTemplateKey);
            if (template != null)
            {
                template.InstantiateIn(this.container);
            }

            this.Controls.Add(this.container);
        }
    }
}
