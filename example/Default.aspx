<%@ Page Language="C#" %>
<%@ Register TagPrefix="news" Namespace="Telerik.News.WebControls" Assembly="Telerik.News" %>
<html>
<head><title>News</title></head>
<body>
<form runat="server">
    <p><a href="<%= ResolveUrl("~/Default.aspx") %>">All news</a> | <a href="<%= ResolveUrl("~/Modules.aspx?module=News") %>">Back office</a></p>
    <news:NewsView ID="News" AllowComments="true" runat="server" />
    <h2>Archive</h2>
    <news:NewsArchive ID="Archive" runat="server" />
</form>
</body>
</html>
