<%@ Page Title="Add Occupant" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddNewOccupant.aspx.cs" Inherits="LANVOLIO.UI.AddNewOccupant" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Hands the saved occupant's ID to the page that opened this popup, then closes it.
        function closeWindow(id) {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener && opener.SetOccupant) {
                opener.SetOccupant(id);
            }
            window.close();
        }
    </script>
    <asp:UpdatePanel ID="upOtherOccupant" runat="server">
        <ContentTemplate>
            <h1>Add Occupant <asp:ImageButton ID="imgDefineOperatorOperator" runat="server" AlternateText="Occupant" CausesValidation="false" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <table class="form">
                <tr>
                    <td>First Name</td>
                    <td><asp:TextBox ID="txtOccupantFirstName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqtxtOccupantFirstName" runat="server" ControlToValidate="txtOccupantFirstName" ErrorMessage="Please enter occupant first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="reqtxtOccupantFirstName" />
                        <asp:RegularExpressionValidator ID="chktxtOccupantFirstName" runat="server" ControlToValidate="txtOccupantFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid occupant first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="chktxtOccupantFirstName" /></td>
                    <td>Middle Name</td>
                    <td><asp:TextBox ID="txtOccupantMiddleName" runat="server" MaxLength="50" />
                        <asp:RegularExpressionValidator ID="chktxtOccupantMiddleName" runat="server" ControlToValidate="txtOccupantMiddleName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid occupant middle name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="chktxtOccupantMiddleName" /></td>
                    <td>Last Name</td>
                    <td><asp:TextBox ID="txtOccupantLastName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqtxtOccupantLastName" runat="server" ControlToValidate="txtOccupantLastName" ErrorMessage="Please enter occupant last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtOccupantLastName" runat="server" TargetControlID="reqtxtOccupantLastName" />
                        <asp:RegularExpressionValidator ID="chkOccupantLastName" runat="server" ControlToValidate="txtOccupantLastName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid occupant last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="chkOccupantLastName" /></td>
                </tr>
                <tr>
                    <td>Height</td>
                    <td><asp:DropDownList ID="ddlOccupantHeightft" runat="server">
                            <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" Selected="True" />
                            <asp:ListItem Value="5" /><asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" />
                        </asp:DropDownList> ft.
                        <asp:DropDownList ID="ddlOccupantHeightin" runat="server">
                            <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" />
                            <asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" /><asp:ListItem Value="10" /><asp:ListItem Value="11" />
                        </asp:DropDownList> in.</td>
                    <td>Weight (lbs.)</td>
                    <td><asp:TextBox ID="txtOccupantWeight" runat="server" MaxLength="4" Columns="4" />
                        <asp:RequiredFieldValidator ID="regtxtOccupantWeight" runat="server" ControlToValidate="txtOccupantWeight" ErrorMessage="Please enter occupant weight." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="regtxtOccupantWeight" /></td>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlOccupantDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOccupantDeviceType_SelectedIndexChanged" CausesValidation="false" /></td>
                </tr>
                <tr>
                    <td>Style</td>
                    <td><asp:DropDownList ID="ddlOccupantDeviceStyle" runat="server" /></td>
                    <td>Accessory Type</td>
                    <td colspan="3"><asp:DropDownList ID="ddlOccupantAccessoryType" runat="server" /></td>
                </tr>
                <tr>
                    <td>Note</td>
                    <td colspan="5"><asp:TextBox ID="txtOccupantNote" runat="server" TextMode="MultiLine" Rows="3" Columns="60" />
                        <asp:Button ID="btnOccupantInsertDate" runat="server" Text="Insert Date" CausesValidation="false" /></td>
                </tr>
            </table>
            <div>
                <asp:Button ID="btnSaveOccupant" runat="server" Text="Save" OnClick="btnSaveOccupant_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upOtherOccupant">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
