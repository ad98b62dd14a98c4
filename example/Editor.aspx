<%@ Page Language="C#" %>
<%@ Import Namespace="System.ComponentModel" %>
<%@ Import Namespace="Telerik.Framework.Web.Design" %>
<%@ Import Namespace="Telerik.News" %>
<script runat="server">
    // Plays the host's page editor on a control: a NewsView as Default.aspx holds it, or with
    // "list=<provider>" the news list control at that provider's newsListTemplate. It shows the
    // designer the control's ControlDesigner attribute names; Save asks the designer for its values.
    private ControlDesigner designer;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        string provider = Request.QueryString["list"];
        Control control = new Telerik.News.WebControls.NewsView();
        if (provider != null)
        {
            control = LoadControl(NewsManager.ContentSettings[provider].NewsListTemplate);
            TypeDescriptor.GetProperties(control)["ProviderName"].SetValue(control, provider);
        }
        ControlDesignerAttribute attribute = (ControlDesignerAttribute)TypeDescriptor.GetAttributes(control)[typeof(ControlDesignerAttribute)];
        this.designer = (ControlDesigner)Activator.CreateInstance(Type.GetType(attribute.DesignerTypeName, true));
        this.designer.DesignedControl = control;
        this.Designed.Controls.Add(control);
        this.Designer.Controls.Add(this.designer);
    }

    void Save(object sender, EventArgs e)
    {
        this.designer.UpdateProperty(sender, this.designer.DesignedControl);
    }
</script>
<html>
<head><title>Page editor</title>
<script type="text/javascript">
    // The page editor's control manager, which the designer calls: Refresh drops the designer's unsaved changes.
    var controlManager = { Refresh: function () { document.forms[0].reset(); } };
</script>
</head>
<body>
<form runat="server">
    <asp:PlaceHolder ID="Designed" runat="server" />
    <h1>Designer</h1>
    <asp:PlaceHolder ID="Designer" runat="server" />
    <asp:Button ID="SaveButton" Text="Save" OnClick="Save" runat="server" />
</form>
</body>
</html>
