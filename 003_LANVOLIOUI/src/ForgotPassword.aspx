<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ForgotPassword.aspx.cs" Inherits="LANVOLIO.UI.ForgotPassword" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>LANVOLIO - Forgot Password</title>
    <link href="Styles/site.css" rel="stylesheet" type="text/css" />
    <script src="Scripts/jquery.min.js" type="text/javascript"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="forgotPasswordScriptManager" runat="server" />
        <div class="top"><a id="hrefLANVOLIOTitle" runat="server" href="Login.aspx" class="title"></a></div>
        <div class="content">
            <h1>Forgot Password</h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <table class="form">
                <tr>
                    <td>Email</td>
                    <td><asp:TextBox ID="txtEmailAddress" runat="server" />
                        <asp:RequiredFieldValidator ID="regtxtEmailAddress" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter email." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddress" runat="server" TargetControlID="regtxtEmailAddress" />
                        <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter a valid email." Display="None"
                            ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" /></td>
                </tr>
                <tr>
                    <td>Security Question</td>
                    <td><asp:DropDownList ID="ddlSecurityQues" runat="server" />
                        <asp:RequiredFieldValidator ID="regddlSecurityQues" runat="server" ControlToValidate="ddlSecurityQues" InitialValue="0" ErrorMessage="Please select security question." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallddlSecurityQues" runat="server" TargetControlID="regddlSecurityQues" /></td>
                </tr>
                <tr>
                    <td>Answer</td>
                    <td><asp:TextBox ID="txtAnswer" runat="server" />
                        <asp:RequiredFieldValidator ID="regtxtAnswer" runat="server" ControlToValidate="txtAnswer" ErrorMessage="Please enter answer." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtAnswer" runat="server" TargetControlID="regtxtAnswer" /></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
                        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" /></td>
                </tr>
            </table>
        </div>
    </form>
</body>
</html>
