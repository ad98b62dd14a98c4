<%@ Page Language="C#" %>
<script runat="server">
    void SignIn(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(this.UserName.Text, this.Password.Text))
        {
            FormsAuthentication.SetAuthCookie(this.UserName.Text, false);
            Response.Redirect(Request.QueryString["ReturnUrl"] ?? "Modules.aspx?module=News");
        }
        this.Message.Text = "Wrong user name or password.";
    }
</script>
<html>
<head><title>Sign in</title></head>
<body>
<form runat="server">
    <p>User name <asp:TextBox ID="UserName" runat="server" /></p>
    <p>Password <asp:TextBox ID="Password" TextMode="Password" runat="server" /></p>
    <asp:Button ID="SignInButton" Text="Sign in" OnClick="SignIn" runat="server" />
    <asp:Label ID="Message" runat="server" />
</form>
</body>
</html>
