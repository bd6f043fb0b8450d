<%@ Page Title="Quick Add Payor" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddQuickCustomerPop.aspx.cs" Inherits="LANVOLIO.UI.AddQuickCustomerPop" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="hdnFor" runat="server" />
    <h1><asp:Label ID="lblHeader" runat="server" Text="Quick Add Payor" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>First Name</td>
            <td><asp:TextBox ID="txtFirstName" runat="server" MaxLength="50" />
                <asp:RegularExpressionValidator ID="firstnamechk" runat="server" ControlToValidate="txtFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid first name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="firstnamechk" /></td>
        </tr>
        <tr>
            <td>Last Name</td>
            <td><asp:TextBox ID="txtLastName" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="regtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtLastName" runat="server" TargetControlID="regtxtLastName" />
                <asp:RegularExpressionValidator ID="lastnamechk" runat="server" ControlToValidate="txtLastName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid last name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="lastnamechk" /></td>
        </tr>
        <tr>
            <td>Cell</td>
            <td>(<asp:TextBox ID="txtBasicCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtBasicCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtBasicCellPhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custxtBasicCellPhone2" runat="server" ErrorMessage="Please enter a valid cell number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicCellPhone2" runat="server" TargetControlID="custxtBasicCellPhone2" />
                <asp:CustomValidator ID="cusCellPhone" runat="server" ControlToValidate="txtBasicCellPhone2" OnServerValidate="cusCustom_ServerPhoneNumberValidate" ErrorMessage="This cell number is already used by another payor." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallcusCellPhone" runat="server" TargetControlID="cusCellPhone" /></td>
        </tr>
        <tr>
            <td>Home</td>
            <td>(<asp:TextBox ID="txtBasicHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtBasicHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtBasicHomePhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custxtBasicHomePhone2" runat="server" ErrorMessage="Please enter a valid home number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicHomePhone2" runat="server" TargetControlID="custxtBasicHomePhone2" /></td>
        </tr>
        <tr>
            <td>Email</td>
            <td><asp:TextBox ID="txtEmail" runat="server" MaxLength="100" />
                <asp:RegularExpressionValidator ID="regEmail" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid email address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valEmail" runat="server" TargetControlID="regEmail" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
    <script type="text/javascript">
        // Hands the saved payor's ID to the page that opened this popup, then closes it.
        function closeWindow(id) {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener && opener.SetCustomer) {
                opener.SetCustomer(id, document.getElementById('<%= hdnFor.ClientID %>').value);
            }
            window.close();
        }
    </script>
</asp:Content>
