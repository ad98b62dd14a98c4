/*
 * Creation view for news items. It loads an embedded template and, after the base set-up, gives
 * the optional publication and expiration date pickers their starting values. Its commands lead
 * back to the list or on to the preview of the new item.
 */
using System;
using Telerik.Cms.Engine.WebControls.Admin;
using Telerik.Cms.Web.UI;
using Telerik.News.Resources;
using Telerik.Web.UI;

namespace Telerik.News.WebControls.Admin
{
    public class NewsItemNew : ContentItemNew<NewsItemsView>
    {
        public const string NewsItemNewTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsItemNew.ascx";

        [WebSysTemplate(NewsItemNewTemplateName, "NewsItemsView_NewTemplate_Desc", "/News/", false, "2009-01-13")]
        public override string LayoutTemplatePath
        {
            get { return base.LayoutTemplatePath; }
            set { base.LayoutTemplatePath = value; }
        }

        protected override string LayoutTemplateName { get { return NewsItemNewTemplateName; } }

        /// <summary>
        /// Passing false to GetControl appears to make the picker optional, since both pickers are
        /// null-checked before use; each read looks the control up again.
        /// </summary>
        protected virtual RadDatePicker PublicationDate
        {
            get { return Container.GetControl<RadDatePicker>("Publication_Date", false); }
        }

        protected virtual RadDatePicker ExpirationDate
        {
            get { return Container.GetControl<RadDatePicker>("Expiration_Date", false); }
        }

        protected override void InitializeControls(System.Web.UI.Control viewContainer)
        {
            // Defaults are set after the base initialization, so they are what the form shows
            // first.
            base.InitializeControls(viewContainer);
            if (PublicationDate != null)
            {
                // A new item is published from the current server time by default.
                PublicationDate.SelectedDate = DateTime.Now;
            }
            if (ExpirationDate != null)
            {
                // With the picker's largest allowed date as the default, the item in effect never
                // expires unless the user changes it.
                ExpirationDate.SelectedDate = ExpirationDate.MaxDate;
            }
        }

        protected override string GetListCommand()
        {
            return CreateHostViewCommand<NewsItemsList>();
        }

        protected override string GetPreviewCommand(Guid itemId)
        {
            return CreateHostViewCommand<NewsItemPreview>(itemId.ToString());
        }
    }
}
