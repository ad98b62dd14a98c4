<%@ Control LinePragmas="false" %>
<p>Provider <asp:DropDownList ID="ProviderName" AutoPostBack="true" runat="server" /></p>
