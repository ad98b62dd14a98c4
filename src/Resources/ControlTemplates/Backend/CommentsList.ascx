<%@ Control LinePragmas="false" %>
<p><asp:Literal ID="Message" runat="server" Mode="Encode" /></p>
<asp:PlaceHolder ID="Comments" runat="server" />
