<%@ Control LinePragmas="false" %>
<h2><asp:Literal ID="Title" runat="server" Mode="Encode" /></h2>
<p>Author: <asp:Literal ID="Author" runat="server" Mode="Encode" /></p>
<p>Published: <asp:Literal ID="Publication_Date" runat="server" Mode="Encode" />, expires: <asp:Literal ID="Expiration_Date" runat="server" Mode="Encode" /></p>
<p><asp:Literal ID="Content" runat="server" Mode="Encode" /></p>
<asp:HyperLink ID="EditLink" runat="server" Text="Edit" />
<asp:HyperLink ID="HistoryLink" runat="server" Text="History" />
<asp:HyperLink ID="ListLink" runat="server" Text="Back to the list" />
