<%@ Control LinePragmas="false" %>
<p>Author <asp:TextBox ID="Author" runat="server" /></p>
<p>Comment <asp:TextBox ID="Text" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Save" runat="server" Text="Save" />
<asp:HyperLink ID="CancelLink" runat="server" Text="Cancel" />
<asp:HyperLink ID="ItemLink" runat="server" Text="Commented item" />
