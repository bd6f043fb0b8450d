<%@ Page Title="Billing Profile Configuration" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="BillingProfileDetailConfiguration.aspx.cs" Inherits="LANVOLIO.UI.BillingProfileDetailConfiguration" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Refreshes the price list that opened this window, then closes it.
        function closeWindow() {
            if (window.opener && !window.opener.closed) { var b = window.opener.document.getElementById('ctl00_cphContent_btnRefreshBillingProfileDetailData'); if (b) b.click(); }
            window.close();
        }
    </script>
    <h1>Assign Billing Profiles</h1>
    <table class="form">
        <tr>
            <td>Billing Profile</td>
            <td><asp:TextBox ID="txtBillingProfile" runat="server" />
                <asp:RequiredFieldValidator ID="regtxtBillingProfile" runat="server" ControlToValidate="txtBillingProfile" ErrorMessage="Please enter billing profile name." Display="None" ValidationGroup="Search" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallBillilngProfile" runat="server" TargetControlID="regtxtBillingProfile" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" ValidationGroup="Search" /></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="upBillilngProfileConfig" runat="server">
        <ContentTemplate>
            <table class="grid">
                <tr><th></th><th>Item Name</th><th>From Hour</th><th>To Hour</th></tr>
                <asp:Repeater ID="rptBillingProfileDetailConfiguration" runat="server" OnItemCommand="rptBillingProfileDetailConfiguration_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chkbillingProfile" runat="server" />
                                <asp:HiddenField ID="hdnBillingProfileID" runat="server" Value='<%# Eval("ID") %>' /></td>
                            <td><%# Eval("ItemName") %></td>
                            <td><%# Eval("FromHour") %></td>
                            <td><%# Eval("ToHour") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" CausesValidation="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upBillilngProfileConfig">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
