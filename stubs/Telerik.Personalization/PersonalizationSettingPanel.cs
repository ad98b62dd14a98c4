// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Web.UI.WebControls;

namespace Telerik.Personalization
{
    /// <summary>
    /// The base of a module's panel on the host's personalization settings page.
    /// </summary>
    public class PersonalizationSettingPanel : CompositeControl, IPersonalizationSetting
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonalizationSettingPanel"/> class.
        /// </summary>
        public PersonalizationSettingPanel()
        {
        }

        /// <summary>
        /// Occurs when the panel has saved its settings.
        /// </summary>
        public event EventHandler SaveClicked;

        /// <summary>
        /// Gets a value indicating whether the panel may be shown to the current user; true unless a derived panel says otherwise.
        /// </summary>
        public virtual bool CanBecomeVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the heading of the panel.
        /// </summary>
        public string SettingText { get; set; }

        /// <summary>
        /// Gets or sets the position of the panel among the other panels.
        /// </summary>
        public int SettingOrder { get; set; }

        /// <summary>
        /// Gets or sets the application-relative path of the panel's template.
        /// </summary>
        public string TemplatePath { get; set; }

        /// <summary>
        /// Gets a value indicating whether the last save failed.
        /// </summary>
        public bool SaveFailed { get; private set; }

        /// <summary>
        /// Gets the message of the last save, or null before the first save.
        /// </summary>
        public string SaveMessage { get; private set; }

        /// <summary>
        /// Gets the store the panel saves its values in.
        /// </summary>
        protected PersonalizationManager SettingManager
        {
            get { return PersonalizationManager.DefaultInstance; }
        }

        /// <summary>
        /// Records the outcome of a save and raises <see cref="SaveClicked"/>.
        /// </summary>
        /// <param name="failed">Whether the save failed.</param>
        /// <param name="message">The message to show to the user.</param>
        protected void RaiseSaveClicked(bool failed, string message)
        {
            this.SaveFailed = failed;
            this.SaveMessage = message;
            EventHandler handler = this.SaveClicked;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
