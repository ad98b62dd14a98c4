<%@ Control LinePragmas="false" %>
<asp:RadioButtonList ID="DisplayedNews" runat="server">
    <asp:ListItem Text="All news" Value="All" />
    <asp:ListItem Text="News from these categories" Value="Categories" />
</asp:RadioButtonList>
<div id="selectedNewsCategories" runat="server">
    <asp:GridView ID="categoriesList" AutoGenerateColumns="false" runat="server">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="categorySelectedCheckbox" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CategoryName" HeaderText="Category" />
            <asp:ButtonField CommandName="View" Text="View" />
        </Columns>
    </asp:GridView>
</div>
<asp:Button ID="edit" Text="Edit news" runat="server" />
<p>News count <asp:TextBox ID="NewsCount" runat="server" /></p>
<p>Single news page <asp:TextBox ID="SingleNewsPage" runat="server" /> <asp:Button ID="picker" Text="Select" runat="server" /></p>
