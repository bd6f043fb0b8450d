<%@ Page Title="Add Inventory" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddInventory.aspx.cs" Inherits="LANVOLIO.UI.AddInventory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url != '' ? url : 'ListInventory.aspx'; }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:UpdatePanel ID="upMainPanel" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Equipment Name</td>
                    <td><asp:TextBox ID="txtEquipmentName" runat="server" />
                        <asp:RequiredFieldValidator ID="regtxtEquipmentName" runat="server" ControlToValidate="txtEquipmentName" ErrorMessage="Please enter equipment name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEquipmentName" runat="server" TargetControlID="regtxtEquipmentName" /></td>
                </tr>
                <tr>
                    <td>Make of Item</td>
                    <td><asp:TextBox ID="txtMakeOfItem" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtMakeOfItem" runat="server" ControlToValidate="txtMakeOfItem" ErrorMessage="Please enter make of item." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtMakeOfItem" runat="server" TargetControlID="reqtxtMakeOfItem" /></td>
                </tr>
                <tr>
                    <td>Model of Item</td>
                    <td><asp:TextBox ID="txtModelOfItem" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtModelOfItem" runat="server" ControlToValidate="txtModelOfItem" ErrorMessage="Please enter model of item." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtModelOfItem" runat="server" TargetControlID="reqtxtModelOfItem" /></td>
                </tr>
                <tr>
                    <td>Equipment Type</td>
                    <td><asp:RadioButton ID="rdDevice" runat="server" GroupName="EquipmentType" Text="Device" Checked="true" AutoPostBack="true" OnCheckedChanged="rdDevice_CheckedChanged" />
                        <asp:RadioButton ID="rdAccessory" runat="server" GroupName="EquipmentType" Text="Accessory" AutoPostBack="true" OnCheckedChanged="rdAccessory_CheckedChanged" /></td>
                </tr>
                <tr>
                    <td>Destination of Item</td>
                    <td><asp:DropDownList ID="ddlLocationofItem" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLocationofItem_SelectedIndexChanged" />
                        <asp:RequiredFieldValidator ID="reqddlLocationofItem" runat="server" ControlToValidate="ddlLocationofItem" InitialValue="0" ErrorMessage="Please select destination of item." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalLocationofItem" runat="server" TargetControlID="reqddlLocationofItem" /></td>
                </tr>
                <tr>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlDeviceType" runat="server" />
                        <asp:RequiredFieldValidator ID="reqddlDeviceType" runat="server" ControlToValidate="ddlDeviceType" InitialValue="0" ErrorMessage="Please select device type." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valcalddlDeviceType" runat="server" TargetControlID="reqddlDeviceType" /></td>
                </tr>
                <tr>
                    <td>Default Device Accessory</td>
                    <td><asp:DropDownList ID="ddlDefaultDeviceAccessory" runat="server" /></td>
                </tr>
                <tr>
                    <td>Accessory Type</td>
                    <td><asp:DropDownList ID="ddlAccessoryType" runat="server" />
                        <asp:RequiredFieldValidator ID="reqddlAccessoryType" runat="server" ControlToValidate="ddlAccessoryType" InitialValue="0" ErrorMessage="Please select accessory type." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlAccessoryType" runat="server" TargetControlID="reqddlAccessoryType" /></td>
                </tr>
                <tr>
                    <td>Equipment Color</td>
                    <td><asp:DropDownList ID="ddlEquipmentColor" runat="server" />
                        <asp:RequiredFieldValidator ID="reqddlEquipmentColor" runat="server" ControlToValidate="ddlEquipmentColor" InitialValue="0" ErrorMessage="Please select equipment color." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalEquipmentColor" runat="server" TargetControlID="reqddlEquipmentColor" /></td>
                </tr>
                <tr>
                    <td>Serial Number</td>
                    <td><asp:TextBox ID="txtSerialNumber" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtSerialNumber" runat="server" ControlToValidate="txtSerialNumber" ErrorMessage="Please enter serial number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSerialNumber" runat="server" TargetControlID="reqtxtSerialNumber" /></td>
                </tr>
                <tr>
                    <td>EMV ID</td>
                    <td><asp:TextBox ID="txtEMVID" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtEMVID" runat="server" ControlToValidate="txtEMVID" ErrorMessage="Please enter EMV ID." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtEMVID" runat="server" TargetControlID="reqtxtEMVID" />
                        <asp:CustomValidator ID="custxtEMVID" runat="server" ControlToValidate="txtEMVID" OnServerValidate="cusCustom_ServerEMVIDValidate" ErrorMessage="EMV ID already exists." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallEMVID" runat="server" TargetControlID="custxtEMVID" /></td>
                </tr>
                <tr>
                    <td>Maximum Weight Capacity</td>
                    <td><asp:TextBox ID="txtMaximumWeightCapacity" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtMaximumWeightCapacity" runat="server" ControlToValidate="txtMaximumWeightCapacity" ErrorMessage="Please enter maximum weight capacity." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtMaximumWeightCapacity" runat="server" TargetControlID="reqtxtMaximumWeightCapacity" /></td>
                </tr>
                <tr>
                    <td>Active</td>
                    <td><asp:DropDownList ID="ddlActive" runat="server">
                            <asp:ListItem Text="Yes" Value="1" />
                            <asp:ListItem Text="No" Value="0" />
                        </asp:DropDownList></td>
                </tr>
                <tr>
                    <td>GPS Enabled</td>
                    <td><asp:DropDownList ID="ddlIsGPSEnable" runat="server">
                            <asp:ListItem Text="Yes" Value="1" />
                            <asp:ListItem Text="No" Value="0" />
                        </asp:DropDownList></td>
                </tr>
                <tr>
                    <td>GPS Tracking Device ID</td>
                    <td><asp:TextBox ID="txtGPSTrackingID" runat="server" /></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
                </tr>
            </table>
            <div id="divInventoryNote" runat="server" visible="false">
                <h2>Notes</h2>
                <table class="grid">
                    <tr><th>Date</th><th>Note</th></tr>
                    <asp:Repeater ID="rptLatestInventoryComment" runat="server">
                        <ItemTemplate>
                            <tr><td><%# Eval("CreatedDate", "{0:MM/dd/yyyy hh:mm tt}") %></td><td><%# Eval("NoteText") %></td></tr>
                        </ItemTemplate>
                    </asp:Repeater>
                    <tr id="trNoNotesFounds" runat="server"><td colspan="2">No notes found.</td></tr>
                </table>
                <asp:LinkButton ID="lnkbtnViewAllNote" runat="server" Text="View all notes" OnClick="lnkbtnViewAllNote_Click" CausesValidation="false" />
                <table class="form">
                    <tr>
                        <td><asp:TextBox ID="txtInventoryNote" runat="server" TextMode="MultiLine" Rows="3" Columns="60" Text="Enter record info here." />
                            <asp:RequiredFieldValidator ID="reqtxtInventoryNote" runat="server" ControlToValidate="txtInventoryNote" InitialValue="Enter record info here." ErrorMessage="Please enter note." Display="None" ValidationGroup="InventoryNote" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtInventoryNote" runat="server" TargetControlID="reqtxtInventoryNote" /></td>
                    </tr>
                    <tr>
                        <td><asp:Button ID="btnAddNoteRecord" runat="server" Text="Add Note" OnClick="btnAddNoteRecord_Click" ValidationGroup="InventoryNote" /></td>
                    </tr>
                </table>
            </div>
            <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upMainPanel">
                <ProgressTemplate>Please wait...</ProgressTemplate>
            </asp:UpdateProgress>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
