<%@ Control LinePragmas="false" %>
<asp:HyperLink ID="NewItem" runat="server" Text="Create a news item" />
<asp:PlaceHolder ID="Items" runat="server" />
