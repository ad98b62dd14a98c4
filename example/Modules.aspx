<%@ Page Language="C#" %>
<%@ Import Namespace="Telerik.Cms.Web" %>
<%@ Import Namespace="Telerik.Cms.Configuration" %>
<%@ Import Namespace="Telerik.Web" %>
<script runat="server">
    // Plays the host's back office: the chosen module's control panel, and the loaded modules.
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        foreach (IModule module in HostSection.LoadModules())
        {
            string tools = string.Empty;
            foreach (IToolboxItem item in module.Controls)
            {
                tools += "<li>" + Server.HtmlEncode(item.DisplayName) + ": " + Server.HtmlEncode(item.Description) + "</li>";
            }
            this.ModuleList.Controls.Add(new LiteralControl("<li><a href=\"Modules.aspx?module=" + module.Name + "\">" + Server.HtmlEncode(module.Name)
                + "</a>: " + Server.HtmlEncode(module.Title) + ". " + Server.HtmlEncode(module.Description) + "<ul>" + tools + "</ul></li>"));
            if (module.Name == Request.QueryString["module"])
            {
                this.ModuleTitle.Text = Server.HtmlEncode(module.Title);
                this.Panel.Controls.Add(module.CreateControlPanel(this));
                foreach (Control command in module.CreateToolBoxControls(this))
                {
                    this.Tools.Controls.Add(command);
                }
            }
        }
    }
</script>
<html>
<head><title>Modules</title></head>
<body>
<form runat="server">
    <h1><asp:Literal ID="ModuleTitle" runat="server" /></h1>
    <asp:PlaceHolder ID="Tools" runat="server" />
    <asp:PlaceHolder ID="Panel" runat="server" />
    <h2>Loaded modules</h2>
    <ul><asp:PlaceHolder ID="ModuleList" runat="server" /></ul>
</form>
</body>
</html>
