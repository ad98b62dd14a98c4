<%@ Control Language="C#" %>
<asp:GridView ID="Items" AutoGenerateColumns="false" runat="server">
    <Columns>
        <asp:BoundField DataField="Title" HeaderText="Title" />
        <asp:BoundField DataField="Provider" HeaderText="Provider" />
        <asp:BoundField DataField="DateModified" HeaderText="Date modified" />
    </Columns>
</asp:GridView>
