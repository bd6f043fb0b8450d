<%@ Page Title="Pick-up Location" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddCustomerPickupLocation.aspx.cs" Inherits="LANVOLIO.UI.AddCustomerPickupLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <table class="form">
        <tr>
            <td>Pick-up Location Name</td>
            <td><asp:TextBox ID="txtPickupLocationName" runat="server" MaxLength="100" />
                <asp:CustomValidator ID="cusPickupLocationName" runat="server" ControlToValidate="txtPickupLocationName" ErrorMessage="Pick-up location name already exists." Display="None" OnServerValidate="cusCustom_PickupLocationNameValidate" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallPickupLocationName" runat="server" TargetControlID="cusPickupLocationName" /></td>
        </tr>
        <tr>
            <td>Description</td>
            <td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="4" Columns="40" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:CheckBox ID="chkShippingAddress" runat="server" Text="Is shipping address" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
