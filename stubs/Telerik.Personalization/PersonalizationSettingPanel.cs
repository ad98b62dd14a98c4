// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Personalization
{
    /// <summary>The base of a module's panel on the host's personalization page.</summary>
    public class PersonalizationSettingPanel : CompositeControl, IPersonalizationSetting
    {
        /// <summary>Gets a value indicating whether the panel may be shown; true unless a derived panel says otherwise.</summary>
        public virtual bool CanBecomeVisible
        {
            get { return true; }
        }

        /// <summary>Gets or sets the heading of the panel.</summary>
        public string SettingText { get; set; }

        /// <summary>Gets or sets the position of the panel among the other panels.</summary>
        public int SettingOrder { get; set; }

        /// <summary>Gets or sets the application-relative path of the panel's template.</summary>
        public string TemplatePath { get; set; }

        /// <summary>Gets the store the panel saves its values in.</summary>
        protected PersonalizationManager SettingManager
        {
            get { return PersonalizationManager.DefaultInstance; }
        }

        /// <summary>Shows the message of a save at the end of the panel.</summary>
        protected void RaiseSaveClicked(bool failed, string message)
        {
            this.Controls.Add(new LiteralControl("<p>" + HttpUtility.HtmlEncode(message) + "</p>"));
        }
    }
}
