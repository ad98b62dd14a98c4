// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Globalization;
using System.Web.UI;

namespace Telerik.Cms.Web.UI
{
    /// <summary>
    /// A control that a template is instantiated in; finds the template's controls by ID.
    /// </summary>
    public class GenericContainer : Control
    {
        /// <summary>
        /// Finds a control of the template by ID, searching all descendants.
        /// </summary>
        /// <typeparam name="T">The type the control must have.</typeparam>
        /// <param name="id">The ID of the control.</param>
        /// <param name="required">True to fail when there is no such control of that type; false to return null then.</param>
        /// <returns>The control, or null when it is optional and missing.</returns>
        public T GetControl<T>(string id, bool required)
            where T : class
        {
            return this.FindControl(typeof(T), id, required) as T;
        }

        /// <summary>
        /// Finds a control of the template by ID, searching all descendants.
        /// </summary>
        /// <param name="type">The type the control must have.</param>
        /// <param name="id">The ID of the control.</param>
        /// <param name="required">True to fail when there is no such control of that type; false to return null then.</param>
        /// <returns>The control, or null when it is optional and missing.</returns>
        protected Control FindControl(Type type, string id, bool required)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // Under Mono a loaded template builds its controls only once it joins a page; the host's are there at once.
            foreach (Control child in this.Controls)
            {
                if (child is UserControl)
                {
                    ((UserControl)child).InitializeAsUserControl(this.Page);
                }
            }

            Control control = ControlUtils.FindDescendant(this, id);
            if (control != null && type.IsInstanceOfType(control))
            {
                return control;
            }

            if (required)
            {
                string reason = control == null ? "there is none" : "it is a " + control.GetType().FullName;
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The template needs a control with ID \"{0}\" of type {1}, but {2}.", id, type.FullName, reason));
            }

            return null;
        }
    }

    /// <summary>
    /// A template container that belongs to a control.
    /// </summary>
    /// <typeparam name="TOwner">The type of the control that owns the container.</typeparam>
    public class GenericContainer<TOwner> : GenericContainer
        where TOwner : Control
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericContainer{TOwner}"/> class.
        /// </summary>
        /// <param name="owner">The control that owns the container.</param>
        public GenericContainer(TOwner owner)
        {
            this.Owner = owner;
        }

        /// <summary>
        /// Gets the control that owns the container.
        /// </summary>
        public TOwner Owner { get; private set; }

        /// <summary>
        /// Finds a control of the template by ID and fails when there is none of that type.
        /// </summary>
        /// <typeparam name="T">The type the control must have.</typeparam>
        /// <param name="id">The ID of the control.</param>
        /// <returns>The control.</returns>
        protected T FindRequiredControl<T>(string id)
            where T : class
        {
            return this.GetControl<T>(id, true);
        }

        /// <summary>
        /// Finds a control of the template by ID.
        /// </summary>
        /// <typeparam name="T">The type the control must have.</typeparam>
        /// <param name="id">The ID of the control.</param>
        /// <returns>The control, or null when there is none of that type.</returns>
        protected T FindOptionalControl<T>(string id)
            where T : class
        {
            return this.GetControl<T>(id, false);
        }
    }
}
