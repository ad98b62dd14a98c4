<%@ Control LinePragmas="false" %>
<p>Rights granted: <asp:Literal ID="Rights" runat="server" /></p>
<p>Items go through the workflow before they are published.</p>
