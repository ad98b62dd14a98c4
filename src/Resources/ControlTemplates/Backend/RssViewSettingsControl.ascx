<%@ Control Language="C#" LinePragmas="false" %>
<ul>
<li id="NewsProviderLi" runat="server">Provider: <asp:Literal ID="NewsProvider" Mode="Encode" runat="server" /></li>
<li>Single item page: <asp:Literal ID="SingleNewsUrl" Mode="Encode" runat="server" /></li>
<li>Items: <asp:Literal ID="ItemCount" Mode="Encode" runat="server" /></li>
<li>News: <asp:Literal ID="SelectedCategories" Mode="Encode" runat="server" /></li>
<li>Syndication: <asp:Literal ID="SyndicationType" Mode="Encode" runat="server" /></li>
<li id="SummaryLengthLi" runat="server">Summary length (words): <asp:Literal ID="SummaryLength" Mode="Encode" runat="server" /></li>
</ul>
