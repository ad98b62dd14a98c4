<%@ Control LinePragmas="false" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="HostStandIn" %>
<p>Title <asp:TextBox ID="Title" runat="server" /></p>
<p>Author <asp:TextBox ID="Author" runat="server" /></p>
<p>Publication date <telerik:RadDatePicker ID="Publication_Date" runat="server" /></p>
<p>Expiration date <telerik:RadDatePicker ID="Expiration_Date" runat="server" /></p>
<p>Thumbnail <asp:TextBox ID="Thumbnail" runat="server" /></p>
<p>Category <asp:TextBox ID="Category" runat="server" /></p>
<p>Tags <asp:TextBox ID="Tags" runat="server" /></p>
<p>Content <asp:TextBox ID="Content" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Save" runat="server" Text="Save" />
<asp:HyperLink ID="ListLink" runat="server" Text="Back to the list" />
