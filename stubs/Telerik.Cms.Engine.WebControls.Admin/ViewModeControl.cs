// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// A back-office control that shows one of its views, or its layout template when it has no views.
    /// </summary>
    /// <remarks>
    /// Views are registered in <see cref="CreateViews"/>. The view shown is the one the "view" query value names at
    /// this control's place in the view path ("?view=Root/View/SubView&amp;param=value"); otherwise the first view
    /// registered. A control without views loads its layout template (<see cref="LayoutTemplatePath"/>, otherwise
    /// the embedded <see cref="LayoutTemplateName"/>) into <see cref="Container"/>.
    /// </remarks>
    /// <typeparam name="THost">The type of the control that shows this one as a view.</typeparam>
    public class ViewModeControl<THost> : CompositeControl, IViewModeControl
        where THost : Control
    {
        private readonly List<ViewInfo> views = new List<ViewInfo>();
        private bool viewsCreated;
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
        /// Gets the name of the embedded layout template used when <see cref="LayoutTemplatePath"/> is empty.
        /// </summary>
        protected virtual string LayoutTemplateName
        {
            get { return null; }
        }

        /// <summary>
        /// Gets an extra key that the templates of this control and of its views are looked up with; null means the key of the enclosing view control.
        /// </summary>
        protected virtual string AdditionalTemplateKey
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the nearest enclosing control of type <typeparamref name="THost"/>; a root control that is itself of that type is its own host.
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

                    this.host = parent != null ? (THost)parent : this as THost;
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
        /// Gets the type names from the root panel down to this control, the root panel first.
        /// </summary>
        string[] IViewModeControl.ViewPath
        {
            get
            {
                IViewModeControl enclosing = ViewCommand.FindEnclosing(this);
                List<string> path = enclosing != null ? new List<string>(enclosing.ViewPath) : new List<string>();
                path.Add(this.GetType().Name);
                return path.ToArray();
            }
        }

        /// <summary>
        /// Gets the key that templates of this control are looked up with.
        /// </summary>
        string IViewModeControl.TemplateKey
        {
            get
            {
                string key = this.AdditionalTemplateKey;
                if (key != null)
                {
                    return key;
                }

                IViewModeControl enclosing = ViewCommand.FindEnclosing(this);
                return enclosing != null ? enclosing.TemplateKey : null;
            }
        }

        /// <summary>
        /// Navigates the browser to a view of the host: redirects to the view command of <typeparamref name="TView"/>.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view to show.</typeparam>
        /// <param name="param">The argument of the view, or null for none.</param>
        public void NavigateHostCommand<TView>(string param)
        {
            this.NavigateHostCommand<TView>(param, null);
        }

        /// <summary>
        /// Navigates the browser to a view of the host with a message for it to show.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view to show.</typeparam>
        /// <param name="param">The argument of the view, or null for none.</param>
        /// <param name="message">The message, or null for none.</param>
        public void NavigateHostCommand<TView>(string param, string message)
        {
            HttpContext context = this.Context;
            if (context == null)
            {
                throw new InvalidOperationException("Navigating to a view needs a request to redirect.");
            }

            string command = this.CreateHostViewCommand<TView>(param);
            if (!string.IsNullOrEmpty(message))
            {
                command += "&" + ViewCommand.MessageKey + "=" + HttpUtility.UrlEncode(message);
            }

            context.Response.Redirect(context.Request.FilePath + command);
        }

        /// <summary>
        /// Forgets the registered views so that <see cref="CreateViews"/> runs again when the children are next created.
        /// </summary>
        internal void ResetViews()
        {
            this.views.Clear();
            this.viewsCreated = false;
            this.ChildControlsCreated = false;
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
        /// Registers a view with the texts and the key of its navigation command.
        /// </summary>
        /// <typeparam name="TView">The type of the view.</typeparam>
        /// <param name="viewName">The ID the view control gets; null means the type name.</param>
        /// <param name="titleKey">The resource key of the view's title.</param>
        /// <param name="descriptionKey">The resource key of the view's description.</param>
        /// <param name="commandKey">The key of the view's navigation command.</param>
        /// <param name="resources">The resources the keys are looked up in.</param>
        protected void AddView<TView>(string viewName, string titleKey, string descriptionKey, string commandKey, ResourceManager resources)
            where TView : Control, new()
        {
            this.views.Add(new ViewInfo(typeof(TView), viewName, titleKey, descriptionKey, commandKey, resources));
        }

        /// <summary>
        /// Creates the command that shows a view of the host.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view.</typeparam>
        /// <returns>The view command, "?view=...".</returns>
        protected string CreateHostViewCommand<TView>()
        {
            return this.CreateHostViewCommand<TView>(null);
        }

        /// <summary>
        /// Creates the command that shows a view of the host with an argument.
        /// </summary>
        /// <typeparam name="TView">The type of the host's view.</typeparam>
        /// <param name="param">The argument of the view, or null for none.</param>
        /// <returns>The view command, "?view=...&amp;param=...".</returns>
        protected string CreateHostViewCommand<TView>(string param)
        {
            List<string> path = new List<string>(ViewCommand.PathOf(this.Host));
            path.Add(typeof(TView).Name);
            return ViewCommand.Build(path, param);
        }

        /// <summary>
        /// Creates the command that shows the view at the end of a path from the root panel.
        /// </summary>
        /// <param name="viewPath">The types from the root panel down to the view.</param>
        /// <returns>The view command, "?view=...".</returns>
        protected string CreateRootViewCommand(Type[] viewPath)
        {
            return this.CreateRootViewCommand(null, viewPath);
        }

        /// <summary>
        /// Creates the command that shows the view at the end of a path from the root panel, with an argument.
        /// </summary>
        /// <param name="param">The argument of the view, or null for none.</param>
        /// <param name="viewPath">The types from the root panel down to the view.</param>
        /// <returns>The view command, "?view=...&amp;param=...".</returns>
        protected string CreateRootViewCommand(string param, Type[] viewPath)
        {
            return ViewCommand.Build(ViewCommand.NamesOf(viewPath), param);
        }

        /// <summary>
        /// Shows the selected view, or the layout template when this control has no views.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            this.container = null;
            if (!this.viewsCreated)
            {
                this.viewsCreated = true;
                this.CreateViews();
            }

            if (this.views.Count == 0)
            {
                this.container = new GenericContainer();
                ITemplate template = ControlUtils.GetTemplate(this.LayoutTemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), ((IViewModeControl)this).TemplateKey);
                if (template != null)
                {
                    template.InstantiateIn(this.container);
                }

                this.Controls.Add(this.container);
                return;
            }

            ViewInfo selected = this.SelectView();
            Control view = (Control)Activator.CreateInstance(selected.ViewType);
            view.ID = string.IsNullOrEmpty(selected.Name) ? selected.ViewType.Name : selected.Name;
            this.Controls.Add(view);
        }

        /// <summary>
        /// Picks the view the request names at this control's place in the view path, otherwise the first view.
        /// </summary>
        private ViewInfo SelectView()
        {
            string[] ownPath = ((IViewModeControl)this).ViewPath;
            string[] requested = ViewCommand.Requested(this.Context);
            if (requested.Length > ownPath.Length)
            {
                bool samePath = true;
                for (int i = 0; i < ownPath.Length; i++)
                {
                    if (requested[i] != ownPath[i])
                    {
                        samePath = false;
                        break;
                    }
                }

                if (samePath)
                {
                    string name = requested[ownPath.Length];
                    foreach (ViewInfo info in this.views)
                    {
                        if (info.ViewType.Name == name)
                        {
                            return info;
                        }
                    }
                }
            }

            return this.views[0];
        }

        /// <summary>
        /// A registered view.
        /// </summary>
        private sealed class ViewInfo
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="ViewInfo"/> class.
            /// </summary>
            public ViewInfo(Type viewType, string name, string titleKey, string descriptionKey, string commandKey, ResourceManager resources)
            {
                this.ViewType = viewType;
                this.Name = name;
                this.TitleKey = titleKey;
                this.DescriptionKey = descriptionKey;
                this.CommandKey = commandKey;
                this.Resources = resources;
            }

            /// <summary>
            /// Gets the type of the view.
            /// </summary>
            public Type ViewType { get; private set; }

            /// <summary>
            /// Gets the ID the view control gets, or null for the type name.
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// Gets the resource key of the view's title.
            /// </summary>
            public string TitleKey { get; private set; }

            /// <summary>
            /// Gets the resource key of the view's description.
            /// </summary>
            public string DescriptionKey { get; private set; }

            /// <summary>
            /// Gets the key of the view's navigation command.
            /// </summary>
            public string CommandKey { get; private set; }

            /// <summary>
            /// Gets the resources the keys are looked up in.
            /// </summary>
            public ResourceManager Resources { get; private set; }
        }
    }
}
