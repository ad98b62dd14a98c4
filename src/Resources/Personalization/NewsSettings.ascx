<%@ Control Language="C#" %>
<asp:DropDownList ID="ProviderDropDownList" runat="server" />
<asp:Button ID="SaveNewsButton" Text="Save" runat="server" />
