<%@ Control LinePragmas="false" %>
<asp:PlaceHolder ID="Tags" runat="server" />
