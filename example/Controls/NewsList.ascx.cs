using System.Web.UI;
using Telerik.Framework.Web.Design;

/// <summary>The example's news list control: it shows the settings it is given.</summary>
[ControlDesigner("Telerik.News.Design.NewsListControlDesigner, Telerik.News")]
public partial class NewsList : UserControl
{
    /// <summary>Gets or sets the provider of the news.</summary>
    public string ProviderName
    {
        get { return (string)this.ViewState["ProviderName"]; }
        set { this.ViewState["ProviderName"] = value; }
    }

    /// <summary>Gets or sets the categories of the news shown; none means all news.</summary>
    public string[] SelectedCategories
    {
        get { return (string[])this.ViewState["SelectedCategories"]; }
        set { this.ViewState["SelectedCategories"] = value; }
    }

    /// <summary>Gets or sets how many news are shown.</summary>
    public int NewsCount
    {
        get { return (int?)this.ViewState["NewsCount"] ?? 10; }
        set { this.ViewState["NewsCount"] = value; }
    }

    /// <summary>Gets or sets the page that shows a single news item.</summary>
    public string SingleNewsPage
    {
        get { return (string)this.ViewState["SingleNewsPage"]; }
        set { this.ViewState["SingleNewsPage"] = value; }
    }
}
