<%@ Control LinePragmas="false" %>
<div class="newsItem">
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p class="newsAuthor"><asp:Literal ID="Author" runat="server" /></p>
    <asp:PlaceHolder ID="ThumbnailHolder" runat="server"><asp:Image ID="Thumbnail" runat="server" GenerateEmptyAlternateText="true" /></asp:PlaceHolder>
    <div class="newsContent"><asp:Literal ID="Content" runat="server" /></div>
</div>
