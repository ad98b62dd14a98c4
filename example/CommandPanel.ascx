<%@ Control Language="C#" %>
<asp:Panel ID="providersPanel" runat="server"><asp:DropDownList ID="providersList" AutoPostBack="true" runat="server" /></asp:Panel>
<asp:LinkButton ID="contentViewButton" Text="Content" runat="server" />
<asp:LinkButton ID="categoriesView" Text="Categories" runat="server" />
<asp:LinkButton ID="tagsView" Text="Tags" runat="server" />
<asp:LinkButton ID="commentsLink" Text="Comments" runat="server" />
<asp:LinkButton ID="permissionViewButton" Text="Permissions" runat="server" />
