<%@ Control LinePragmas="false" %>
<asp:Repeater ID="ContentList" runat="server">
    <HeaderTemplate><ul class="newsList"></HeaderTemplate>
    <ItemTemplate>
        <li>
            <h2><asp:HyperLink ID="FullContent" runat="server"><asp:Literal ID="Title" runat="server" /></asp:HyperLink></h2>
            <p class="newsDate"><asp:Literal ID="Publication_Date" runat="server" Text="{0:d}" /></p>
            <asp:PlaceHolder ID="ThumbnailHolder" runat="server"><asp:Image ID="Thumbnail" runat="server" GenerateEmptyAlternateText="true" /></asp:PlaceHolder>
        </li>
    </ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
