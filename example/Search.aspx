<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="System.Web.Compilation" %>
<%@ Import Namespace="Telerik.Cms.Configuration" %>
<%@ Import Namespace="Telerik.Cms.Engine" %>
<%@ Import Namespace="Telerik.Cms.Web" %>
<%@ Import Namespace="Telerik.Framework.Search" %>
<script runat="server">
    // Plays the host's search admin: the module's indexing client, its settings edited, saved and shown, and the index action.
    private IServiceClientInfo client;
    private ISettingsControl settings;

    private IDictionary<string, string> Saved
    {
        get { return (IDictionary<string, string>)this.Application[this.client.SettingKey]; }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        foreach (IModule module in HostSection.LoadModules())
        {
            if (module is IIndexingSupportModule)
            {
                this.client = ((IIndexingSupportModule)module).GetSeviceClients()[0];
            }
        }
        this.ClientName.Text = this.client.Name;
        this.settings = (ISettingsControl)Activator.CreateInstance(BuildManager.GetType(this.client.SettingsControlTypeName, true));
        this.settings.InitSettings(this.Saved);
        ((Control)this.settings).ID = "client";
        this.Settings.Controls.Add((Control)this.settings);
    }

    void Save(object sender, EventArgs e)
    {
        this.Application[this.client.SettingKey] = this.settings.GetSettings();
    }

    void Index(object sender, EventArgs e)
    {
        ContentIndexProvider provider = (ContentIndexProvider)Activator.CreateInstance(this.client.ProviderType);
        try
        {
            provider.Initialize(this.Saved);
        }
        catch (ArgumentException ex)
        {
            this.Error.Text = "Error: " + ex.Message;
            return;
        }
        foreach (KeyValuePair<IContent, string> item in provider.GetItems())
        {
            this.Items.Controls.Add(new LiteralControl("<li>" + Server.HtmlEncode(item.Key.GetMetaData("Title") + ": " + item.Value) + "</li>"));
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        this.IndexButton.Visible = this.Saved != null;
        if (this.Saved != null)
        {
            ISearchViewControl view = (ISearchViewControl)Activator.CreateInstance(BuildManager.GetType(this.client.ViewControlTypeName, true));
            view.InitializeSettings(this.Saved);
            this.View.Controls.Add((Control)view);
        }
    }
</script>
<html>
<head><title>Search</title></head>
<body>
<form runat="server">
    <h1>Search index <asp:Literal ID="ClientName" runat="server" /></h1>
    <asp:PlaceHolder ID="Settings" runat="server" />
    <asp:Button ID="SaveButton" Text="Save" OnClick="Save" runat="server" />
    <h2>Saved settings</h2>
    <asp:PlaceHolder ID="View" runat="server" />
    <asp:Button ID="IndexButton" Text="Index" OnClick="Index" runat="server" />
    <asp:Label ID="Error" runat="server" />
    <ul><asp:PlaceHolder ID="Items" runat="server" /></ul>
</form>
</body>
</html>
