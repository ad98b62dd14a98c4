<%@ Control LinePragmas="false" %>
<asp:PlaceHolder ID="Versions" runat="server" />
<asp:HyperLink ID="EditLink" runat="server" Text="Edit" />
<asp:HyperLink ID="PreviewLink" runat="server" Text="Preview" />
<asp:HyperLink ID="ListLink" runat="server" Text="Back to the list" />
