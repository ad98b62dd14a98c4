<%@ Page Language="C#" %>
<%@ Register TagPrefix="news" Namespace="Telerik.News.WebControls.Admin" Assembly="Telerik.News" %>
<html>
<head><title>Legacy back office</title></head>
<body>
<form runat="server">
    <news:ControlPanel ID="Panel" runat="server" />
</form>
</body>
</html>
