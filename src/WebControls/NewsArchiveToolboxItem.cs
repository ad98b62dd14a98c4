/*
 * Registers NewsArchive as a toolbox item, using the localized display name and description.
 */
using System.Web.UI;
using Telerik.Web;
using Telerik.News.Resources;

namespace Telerik.News.WebControls
{
    public class NewsArchiveToolboxItem : ToolboxItem
    {
        public NewsArchiveToolboxItem() : base(typeof(NewsArchive))
        {
            base.DisplayName = Messages.NewsArchive_DisplayName;
            base.Description = Messages.NewsArchive_Description;
        }
    }
}
