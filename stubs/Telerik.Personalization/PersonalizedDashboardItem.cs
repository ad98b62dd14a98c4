// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Personalization
{
    /// <summary>
    /// The data of a dashboard item's settings save.
    /// </summary>
    public class PersonalizedDashboardItemSettingSaveEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonalizedDashboardItemSettingSaveEventArgs"/> class.
        /// </summary>
        /// <param name="rowPerPage">The rows per page that were saved.</param>
        public PersonalizedDashboardItemSettingSaveEventArgs(int rowPerPage)
        {
            this.RowPerPage = rowPerPage;
        }

        /// <summary>
        /// Gets the rows per page that were saved.
        /// </summary>
        public int RowPerPage { get; private set; }
    }

    /// <summary>
    /// A panel on the host's dashboard: a template that shows a data source in pages of rows.
    /// </summary>
    public class PersonalizedDashboardItem : IPersonalizedDashboardItem
    {
        /// <summary>
        /// Occurs after <see cref="SaveSettings"/> has saved the rows per page.
        /// </summary>
        public event EventHandler<PersonalizedDashboardItemSettingSaveEventArgs> Saved;

        /// <summary>
        /// Gets or sets the name of the module that owns the item.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets the title of the item.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the key of the global setting that shows or hides the item.
        /// </summary>
        public string CloseSettingKey { get; set; }

        /// <summary>
        /// Gets or sets the key of the module setting that holds the rows per page.
        /// </summary>
        public string RowPerPageSettingKey { get; set; }

        /// <summary>
        /// Gets or sets the application-relative path of the item's template.
        /// </summary>
        public string TemplatePath { get; set; }

        /// <summary>
        /// Gets or sets the index of the column that shows the provider name.
        /// </summary>
        public int ProviderColumnIndex { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the provider column is shown.
        /// </summary>
        public bool ShowProviderName { get; set; }

        /// <summary>
        /// Gets or sets the rows the item shows.
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>
        /// Saves the rows per page as the module value <see cref="RowPerPageSettingKey"/> of <see cref="ModuleName"/> and raises <see cref="Saved"/>.
        /// </summary>
        /// <param name="rowPerPage">The rows per page.</param>
        public void SaveSettings(int rowPerPage)
        {
            PersonalizationManager.DefaultInstance.SaveModuleValue<int>(this.RowPerPageSettingKey, this.ModuleName, rowPerPage);
            EventHandler<PersonalizedDashboardItemSettingSaveEventArgs> handler = this.Saved;
            if (handler != null)
            {
                handler(this, new PersonalizedDashboardItemSettingSaveEventArgs(rowPerPage));
            }
        }
    }
}
