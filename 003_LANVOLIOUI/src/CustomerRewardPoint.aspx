<%@ Page Title="Rewards" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="CustomerRewardPoint.aspx.cs" Inherits="LANVOLIO.UI.CustomerRewardPoint" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Rewards</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Payor</td>
            <td><asp:Literal ID="lblCustomerName" runat="server" /></td>
        </tr>
        <tr>
            <td>Rewards</td>
            <td><asp:RadioButton ID="rdlTurnOn" runat="server" GroupName="RewardTurn" Text="On" />
                <asp:RadioButton ID="rdlTurnOff" runat="server" GroupName="RewardTurn" Text="Off" /></td>
        </tr>
        <tr>
            <td>Current Reward Balance</td>
            <td><asp:Literal ID="lblCurrentRewardBalance" runat="server" /></td>
        </tr>
        <tr>
            <td>Adjustment</td>
            <td><asp:RadioButton ID="rdAddRewards" runat="server" GroupName="Adjustment" Text="Add" Checked="true" />
                <asp:RadioButton ID="rdSubtractRewards" runat="server" GroupName="Adjustment" Text="Subtract" /></td>
        </tr>
        <tr>
            <td>Adjustment Rewards</td>
            <td><asp:TextBox ID="txtAdjustmentRewards" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtAdjustmentRewards" runat="server" ControlToValidate="txtAdjustmentRewards" ErrorMessage="Please enter adjustment rewards." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valreqtxtAdjustmentRewards" runat="server" TargetControlID="reqtxtAdjustmentRewards" />
                <asp:RegularExpressionValidator ID="regtxtAdjustmentRewards" runat="server" ControlToValidate="txtAdjustmentRewards" ValidationExpression="^\d+(\.\d{1,2})?$" ErrorMessage="Adjustment Rewards must be in the format XX.XX!" Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valregtxtAdjustmentRewards" runat="server" TargetControlID="regtxtAdjustmentRewards" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSaveOperator" runat="server" Text="Save" OnClick="btnSaveOperator_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" /></td>
        </tr>
    </table>
</asp:Content>
