<%@ Page Title="Manage Occupants" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddOccupant.aspx.cs" Inherits="LANVOLIO.UI.AddOccupant" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Opens the search of the payor's other occupants; it hands the chosen one to SelectOccupant.
        function SearchExistingOccupant(customerID, operatorID) {
            window.open('SearchOccupant.aspx?CustomerID=' + customerID + '&OperatorID=' + operatorID, 'SearchOccupant', 'width=700,height=500');
        }
        function SelectOccupant(occupantID) {
            document.getElementById('<%= hdnOccupantID.ClientID %>').value = occupantID;
            document.getElementById('<%= btnAddExistingOccupant.ClientID %>').click();
        }
        // Hands the operator's ID to the page that opened this popup, then closes it.
        function closeWindow(id) {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener && opener.SetOccupant) {
                opener.SetOccupant(id);
            }
            window.close();
        }
    </script>
    <asp:HiddenField ID="hdfOccupant" runat="server" />
    <asp:UpdatePanel ID="upRateInformation" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdfOccupantID" runat="server" />
            <h1><asp:Label ID="lblHeader" runat="server" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <div><input type="button" id="btnAddExistigOccupant" runat="server" value="Add Existing Occupant" /></div>
            <asp:ListView ID="lvOccupant" runat="server">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Occupant</th>
                            <th>Operator</th>
                            <th>Edit</th>
                            <th>Delete</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("OccupantName") %><%# (bool)Eval("IsDefaultOccupant") ? " (operator)" : "" %></td>
                        <td><%# Eval("OperatorName") %></td>
                        <td><asp:LinkButton ID="lnkEdit" runat="server" Text="Edit" CommandName="Edit" CommandArgument='<%# Eval("OccupantID") %>' OnCommand="Custom_Command" CausesValidation="false" /></td>
                        <td><asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="Delete" CommandArgument='<%# Eval("OccupantID") %>' OnCommand="Custom_Command" CausesValidation="false"
                            OnClientClick="return confirm('Are you sure you want to delete this occupant?');" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No occupants.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <table class="form">
                <tr>
                    <td colspan="6"><asp:CheckBox ID="operatorOccupantSame" runat="server" Text="Check if the Operator and Occupant are the same" AutoPostBack="true" OnCheckedChanged="operatorOccupantSame_CheckedChanged" CausesValidation="false" />
                        <asp:ImageButton ID="imgDefineOperatorOccupant" runat="server" AlternateText="Occupant" CausesValidation="false" /></td>
                </tr>
                <tr>
                    <td>First Name</td>
                    <td><asp:TextBox ID="txtOccupantFirstName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqtxtOccupantFirstName" runat="server" ControlToValidate="txtOccupantFirstName" ErrorMessage="Please enter occupant first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtOccupantFirstName" runat="server" TargetControlID="reqtxtOccupantFirstName" /></td>
                    <td>Middle Name</td>
                    <td><asp:TextBox ID="txtOccupantMiddleName" runat="server" MaxLength="50" /></td>
                    <td>Last Name</td>
                    <td><asp:TextBox ID="txtOccupantLastName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqtxtOccupantLastName" runat="server" ControlToValidate="txtOccupantLastName" ErrorMessage="Please enter occupant last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtOccupantLastName" runat="server" TargetControlID="reqtxtOccupantLastName" /></td>
                </tr>
                <tr>
                    <td>Height</td>
                    <td><asp:DropDownList ID="ddlOccupantFeet" runat="server">
                            <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" Selected="True" />
                            <asp:ListItem Value="5" /><asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" />
                        </asp:DropDownList> ft.
                        <asp:DropDownList ID="ddlOccupantInches" runat="server">
                            <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" />
                            <asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" /><asp:ListItem Value="10" /><asp:ListItem Value="11" />
                        </asp:DropDownList> in.</td>
                    <td>Weight (lbs.)</td>
                    <td><asp:TextBox ID="txtOccupantWeight" runat="server" MaxLength="4" Columns="4" />
                        <asp:RequiredFieldValidator ID="regtxtOccupantWeight" runat="server" ControlToValidate="txtOccupantWeight" ErrorMessage="Please enter occupant weight." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtOccupantWeight" runat="server" TargetControlID="regtxtOccupantWeight" /></td>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlOperatorDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOperatorDeviceType_SelectedIndexChanged" CausesValidation="false" /></td>
                </tr>
                <tr>
                    <td>Style</td>
                    <td><asp:DropDownList ID="ddlOperatorDeviceStyle" runat="server" /></td>
                    <td>Accessory Type</td>
                    <td colspan="3"><asp:DropDownList ID="ddlAccessoryType" runat="server" /></td>
                </tr>
                <tr>
                    <td>Notes</td>
                    <td colspan="5"><asp:TextBox ID="txtOccupantNotes" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td>
                </tr>
            </table>
            <div>
                <asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
                <asp:Button ID="btnReset" runat="server" Text="Close" OnClick="btnReset_Click" CausesValidation="false" />
                <asp:HiddenField ID="hdnOperatorID" runat="server" Value="0" />
                <asp:HiddenField ID="hdnOccupantID" runat="server" Value="0" />
                <asp:Button ID="btnAddExistingOccupant" runat="server" style="display: none" OnClick="btnAddExistingOccupant_Click" CausesValidation="false" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upRateInformation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
