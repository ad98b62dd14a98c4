<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="Telerik.Cms.Configuration" %>
<%@ Import Namespace="Telerik.Cms.Web" %>
<%@ Import Namespace="Telerik.Cms.Web.UI" %>
<%@ Import Namespace="Telerik.Personalization" %>
<%@ Import Namespace="Telerik.Personalization.Configuration" %>
<script runat="server">
    // Plays the host's personalization page for the signed-in user: the modules' setting panels, dashboard and recent items.
    private IList<IModule> modules;
    private List<IPersonalizedDashboardItem> saved;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        this.modules = HostSection.LoadModules();
        List<IPersonalizationSetting> panels = new List<IPersonalizationSetting>();
        foreach (IModule module in this.modules)
        {
            IPersonalizationSetting panel = module is IPersonalizedModule ? ((IPersonalizedModule)module).CreateSettingPanel() : null;
            if (panel != null && panel.CanBecomeVisible)
            {
                panels.Add(panel);
            }
            if (module is IPersonalizedDashboard)
            {
                foreach (KeyValuePair<string, string> setting in ((IPersonalizedDashboard)module).DashboardSettings)
                {
                    CheckBox box = new CheckBox();
                    box.ID = setting.Key;
                    box.Text = setting.Value;
                    box.Checked = PersonalizationManager.DefaultInstance.GetGlobalValue<bool>(setting.Key, ConfigHelper.Handler.DashboardVisibilitySettings.IsVisible(setting.Key));
                    this.Toggles.Controls.Add(box);
                }
            }
        }
        foreach (IPersonalizedDashboardItem item in this.DashboardItems())
        {
            DropDownList rows = new DropDownList();
            rows.ID = item.RowPerPageSettingKey;
            rows.Items.Add("1");
            rows.Items.Add("5");
            rows.Items.Add("10");
            rows.SelectedValue = PersonalizationManager.DefaultInstance.GetModuleValue<int>(item.RowPerPageSettingKey, item.ModuleName, 5).ToString();
            this.Rows.Controls.Add(new LiteralControl(Server.HtmlEncode(item.Title) + ", rows per page "));
            this.Rows.Controls.Add(rows);
        }
        panels.Sort(delegate(IPersonalizationSetting a, IPersonalizationSetting b) { return a.SettingOrder.CompareTo(b.SettingOrder); });
        foreach (IPersonalizationSetting panel in panels)
        {
            this.Settings.Controls.Add(new LiteralControl("<h3>" + Server.HtmlEncode(panel.SettingText) + "</h3>"));
            this.Settings.Controls.Add((Control)panel);
        }
    }

    private List<IPersonalizedDashboardItem> DashboardItems()
    {
        List<IPersonalizedDashboardItem> items = new List<IPersonalizedDashboardItem>();
        foreach (IModule module in this.modules)
        {
            if (module is IPersonalizedDashboard)
            {
                items.AddRange(((IPersonalizedDashboard)module).DashboardItems);
            }
        }
        return items;
    }

    private void SaveDashboard(object sender, EventArgs e)
    {
        foreach (CheckBox box in this.Toggles.Controls)
        {
            PersonalizationManager.DefaultInstance.SaveGlobalValue<bool>(box.ID, box.Checked);
        }
        this.saved = this.DashboardItems();
        foreach (IPersonalizedDashboardItem item in this.saved)
        {
            DropDownList rows = (DropDownList)this.Rows.FindControl(item.RowPerPageSettingKey);
            if (rows != null)
            {
                item.SaveSettings(int.Parse(rows.SelectedValue));
            }
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        foreach (IPersonalizedDashboardItem item in this.saved ?? this.DashboardItems())
        {
            GenericContainer container = new GenericContainer();
            this.LoadTemplate(item.TemplatePath).InstantiateIn(container);
            this.Dashboard.Controls.Add(new LiteralControl("<h3>" + Server.HtmlEncode(item.Title) + "</h3>"));
            this.Dashboard.Controls.Add(container);
            GridView grid = container.GetControl<GridView>("Items", true);
            grid.Columns[item.ProviderColumnIndex].Visible = item.ShowProviderName;
            grid.DataSource = item.DataSource;
            grid.DataBind();
        }
        foreach (IModule module in this.modules)
        {
            if (module is IPersonalizationRecentItemProvider)
            {
                foreach (PersonalizationRecentItem item in ((IPersonalizationRecentItemProvider)module).GetRecentItems(10))
                {
                    this.Recent.Controls.Add(new LiteralControl("<li><a href=\"" + Server.HtmlEncode(this.ResolveUrl(item.Url)) + "\">" + Server.HtmlEncode(item.Title) + "</a>, " + item.LastModified + "</li>"));
                }
            }
        }
    }
</script>
<html>
<head><title>Personal settings</title></head>
<body>
<form runat="server">
    <p><a href="Modules.aspx">Back office</a></p>
    <h2>Settings</h2>
    <asp:PlaceHolder ID="Settings" runat="server" />
    <h2>Dashboard</h2>
    <p><asp:PlaceHolder ID="Toggles" runat="server" /></p>
    <p><asp:PlaceHolder ID="Rows" runat="server" /> <asp:Button ID="SaveDashboardButton" Text="Save" OnClick="SaveDashboard" runat="server" /></p>
    <asp:PlaceHolder ID="Dashboard" runat="server" />
    <h2>Recent items</h2>
    <ul><asp:PlaceHolder ID="Recent" runat="server" /></ul>
</form>
</body>
</html>
