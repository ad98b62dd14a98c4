<%@ Control LinePragmas="false" %>
<asp:Repeater ID="Months" runat="server">
    <HeaderTemplate><ul class="newsArchive"></HeaderTemplate>
    <ItemTemplate><li><asp:HyperLink runat="server" NavigateUrl='<%# Eval("Url") %>' Text='<%# Eval("Text") %>' /> (<%# Eval("Count") %>)</li></ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
