<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="LANVOLIO.UI.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>LANVOLIO - Login</title>
    <link href="Styles/site.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="loginScriptManager" runat="server" />
        <div class="top"><a id="hrefLANVOLIOTitle" runat="server" href="Login.aspx" class="title"></a></div>
        <div class="content">
            <h1>Login</h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <table class="form">
                <tr>
                    <td>Email</td>
                    <td><asp:TextBox ID="txtUsername" runat="server" />
                        <asp:RequiredFieldValidator ID="regtxtUsername" runat="server" ControlToValidate="txtUsername" ErrorMessage="Please enter email." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtUsername" runat="server" TargetControlID="regtxtUsername" /></td>
                </tr>
                <tr>
                    <td>Password</td>
                    <td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
                        <asp:RequiredFieldValidator ID="regtxtPassword" runat="server" ControlToValidate="txtPassword" ErrorMessage="Please enter password." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtPassword" runat="server" TargetControlID="regtxtPassword" /></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:CheckBox ID="chkKeepMeSign" runat="server" Text="Keep me signed in" /></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
                        <a href="ForgotPassword.aspx">Forgot your password?</a></td>
                </tr>
            </table>
        </div>
    </form>
</body>
</html>
