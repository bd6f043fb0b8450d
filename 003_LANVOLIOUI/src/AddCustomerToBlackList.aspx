<%@ Page Title="Blacklist Payor" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddCustomerToBlackList.aspx.cs" Inherits="LANVOLIO.UI.AddCustomerToBlackList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Blacklist Payor</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Payor</td>
            <td><asp:Label ID="lblCustomerName" runat="server" /></td>
        </tr>
        <tr>
            <td>Reason</td>
            <td><asp:TextBox ID="txtReason" runat="server" TextMode="MultiLine" Rows="4" Columns="50" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSaveOperator" runat="server" Text="Save" OnClick="btnSaveOperator_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" /></td>
        </tr>
    </table>
    <script type="text/javascript">
        // The payor is blacklisted: show it on the payor list that opened this popup, then close it.
        function Confirm() {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener) {
                opener.location.href = 'ListCustomer.aspx?status=Sucess';
            }
            window.close();
        }
    </script>
</asp:Content>
