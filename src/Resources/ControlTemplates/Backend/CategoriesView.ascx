<%@ Control LinePragmas="false" %>
<asp:PlaceHolder ID="Categories" runat="server" />
<p>New category <asp:TextBox ID="Name" runat="server" /> <asp:Button ID="Add" runat="server" Text="Add" /></p>
