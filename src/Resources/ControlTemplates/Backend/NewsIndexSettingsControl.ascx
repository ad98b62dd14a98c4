<%@ Control LinePragmas="false" %>
<ul>
<li id="providerNameLi" runat="server">Provider: <asp:DropDownList ID="newsProvider" runat="server" /></li>
<li>News page: <asp:TextBox ID="singleNewsUrl" runat="server" /> <asp:Button ID="selectSingleNewsUrl" Text="Select" runat="server" /></li>
</ul>
