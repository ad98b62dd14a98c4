<%@ Control LinePragmas="false" %>
<p>News page: <asp:Literal ID="resultsPageUrl" runat="server" Mode="Encode" /></p>
