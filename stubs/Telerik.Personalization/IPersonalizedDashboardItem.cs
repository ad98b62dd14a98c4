// Plain stand-in for the content management host that loads the news module; not the host itself.

namespace Telerik.Personalization
{
    /// <summary>An item on the host's dashboard: a template that shows a data source.</summary>
    public interface IPersonalizedDashboardItem
    {
        /// <summary>Gets the name of the module that owns the item.</summary>
        string ModuleName { get; }

        /// <summary>Gets the title of the item.</summary>
        string Title { get; }

        /// <summary>Gets the key of the module value that holds the rows per page.</summary>
        string RowPerPageSettingKey { get; }

        /// <summary>Gets the application-relative path of the item's template.</summary>
        string TemplatePath { get; }

        /// <summary>Gets the index of the template's column that shows the provider name.</summary>
        int ProviderColumnIndex { get; }

        /// <summary>Gets a value indicating whether the provider column is shown.</summary>
        bool ShowProviderName { get; }

        /// <summary>Gets the rows the item shows.</summary>
        object DataSource { get; }

        /// <summary>Saves the rows per page the user chose and raises the item's Saved event.</summary>
        void SaveSettings(int rowPerPage);
    }
}
