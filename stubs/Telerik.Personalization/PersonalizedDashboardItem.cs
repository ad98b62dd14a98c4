// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Personalization
{
    /// <summary>The data of a dashboard item's save.</summary>
    public class PersonalizedDashboardItemSettingSaveEventArgs : EventArgs
    {
        /// <summary>Gets or sets the rows per page that were saved.</summary>
        public int RowPerPage { get; set; }
    }

    /// <summary>An item on the host's dashboard: a template that shows a data source.</summary>
    public class PersonalizedDashboardItem : IPersonalizedDashboardItem
    {
        /// <summary>Occurs after <see cref="SaveSettings"/> has saved the rows per page.</summary>
        public event EventHandler<PersonalizedDashboardItemSettingSaveEventArgs> Saved;

        /// <summary>Gets or sets the name of the module that owns the item.</summary>
        public string ModuleName { get; set; }

        /// <summary>Gets or sets the title of the item.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the key of the global value that shows or hides the item.</summary>
        public string CloseSettingKey { get; set; }

        /// <summary>Gets or sets the key of the module value that holds the rows per page.</summary>
        public string RowPerPageSettingKey { get; set; }

        /// <summary>Gets or sets the application-relative path of the item's template.</summary>
        public string TemplatePath { get; set; }

        /// <summary>Gets or sets the index of the template's column that shows the provider name.</summary>
        public int ProviderColumnIndex { get; set; }

        /// <summary>Gets or sets a value indicating whether the provider column is shown.</summary>
        public bool ShowProviderName { get; set; }

        /// <summary>Gets or sets the rows the item shows.</summary>
        public object DataSource { get; set; }

        /// <summary>Saves the rows per page as the module value <see cref="RowPerPageSettingKey"/> and raises <see cref="Saved"/>.</summary>
        public void SaveSettings(int rowPerPage)
        {
            PersonalizationManager.DefaultInstance.SaveModuleValue<int>(this.RowPerPageSettingKey, this.ModuleName, rowPerPage);
            PersonalizedDashboardItemSettingSaveEventArgs args = new PersonalizedDashboardItemSettingSaveEventArgs();
            args.RowPerPage = rowPerPage;
            this.Saved?.Invoke(this, args);
        }
    }
}
