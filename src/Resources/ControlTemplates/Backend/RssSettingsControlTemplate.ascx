<%@ Control Language="C#" LinePragmas="false" %>
<ul>
<li id="providerNameLi" runat="server">Provider: <asp:DropDownList ID="newsProvider" runat="server" /></li>
<li>Single item page: <asp:TextBox ID="singleNewsUrl" runat="server" /> <asp:Button ID="selectSingleNewsUrl" Text="Select" runat="server" /></li>
<li>Items: <asp:TextBox ID="itemsCount" runat="server" /></li>
<li><asp:RadioButton ID="allNews" GroupName="news" Text="All news" Checked="true" runat="server" />
<asp:RadioButton ID="chooseCategories" GroupName="news" Text="Chosen categories" runat="server" />
<div id="newsToChooseOptions" runat="server"><asp:CheckBoxList ID="categoriesList" runat="server" /></div></li>
<li>Syndication: <asp:DropDownList ID="syndicationType" runat="server" /></li>
<li id="summaryLengthLi" runat="server">Summary length (words): <asp:TextBox ID="summaryLength" runat="server" /></li>
</ul>
