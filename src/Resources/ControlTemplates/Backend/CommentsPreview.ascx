<%@ Control LinePragmas="false" %>
<p><asp:Literal ID="Author" runat="server" Mode="Encode" />: <asp:Literal ID="Text" runat="server" Mode="Encode" /></p>
