<%@ Control LinePragmas="false" %>
<p>Rights granted: <asp:Literal ID="Rights" runat="server" /></p>
