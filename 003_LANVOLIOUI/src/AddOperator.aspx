<%@ Page Title="Add Operator" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddOperator.aspx.cs" Inherits="LANVOLIO.UI.AddOperator" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Hands the saved operator's ID to the page that opened this popup, then closes it.
        function closeWindow(id) {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener && opener.SetOperator) {
                opener.SetOperator(id);
            }
            window.close();
        }
    </script>
    <asp:UpdatePanel ID="upOtherOperator" runat="server">
        <ContentTemplate>
            <h1>Add Operator <asp:ImageButton ID="imgDefineOperatorOperator" runat="server" AlternateText="Operator" CausesValidation="false" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <table class="form">
                <tr>
                    <td>First Name</td>
                    <td><asp:TextBox ID="txtOperatorFirstName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqtxtOperatorFirstName" runat="server" ControlToValidate="txtOperatorFirstName" ErrorMessage="Please enter operator first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="reqtxtOperatorFirstName" />
                        <asp:RegularExpressionValidator ID="chktxtOperatorFirstName" runat="server" ControlToValidate="txtOperatorFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="chktxtOperatorFirstName" /></td>
                    <td>Middle Name</td>
                    <td><asp:TextBox ID="txtOperatorMiddleName" runat="server" MaxLength="50" />
                        <asp:RegularExpressionValidator ID="chktxtOperatorMiddleName" runat="server" ControlToValidate="txtOperatorMiddleName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator middle name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="chktxtOperatorMiddleName" /></td>
                    <td>Last Name</td>
                    <td><asp:TextBox ID="txtOperatorLastName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqtxtOperatorLastName" runat="server" ControlToValidate="txtOperatorLastName" ErrorMessage="Please enter operator last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtOperatorLastName" runat="server" TargetControlID="reqtxtOperatorLastName" />
                        <asp:RegularExpressionValidator ID="chkOperatorLastName" runat="server" ControlToValidate="txtOperatorLastName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="chkOperatorLastName" /></td>
                </tr>
                <tr>
                    <td>Date of Birth</td>
                    <td><asp:TextBox ID="txtOperatorDOB" runat="server" placeholder="MM/dd/yyyy" /></td>
                    <td>Cell</td>
                    <td>(<asp:TextBox ID="txtOperatorCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                        <asp:TextBox ID="txtOperatorCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                        <asp:TextBox ID="txtOperatorCellPhone2" runat="server" MaxLength="4" Columns="4" />
                        <asp:CustomValidator ID="custxtOperatorCellPhone2" runat="server" ErrorMessage="Please enter a valid operator cell number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqOperatorCellPhone2" runat="server" TargetControlID="custxtOperatorCellPhone2" />
                        <asp:CustomValidator ID="ReqCellValidation" runat="server" ErrorMessage="Please enter operator cell number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicHomePhone2" runat="server" TargetControlID="ReqCellValidation" /></td>
                    <td>Home</td>
                    <td>(<asp:TextBox ID="txtOperatorHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                        <asp:TextBox ID="txtOperatorHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                        <asp:TextBox ID="txtOperatorHomePhone2" runat="server" MaxLength="4" Columns="4" />
                        <asp:CustomValidator ID="custxtOperatorHomePhone2" runat="server" ErrorMessage="Please enter a valid operator home number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqOperatorHomePhone2" runat="server" TargetControlID="custxtOperatorHomePhone2" /></td>
                </tr>
                <tr>
                    <td>Email</td>
                    <td><asp:TextBox ID="txtOperatorEmailAddress" runat="server" MaxLength="100" />
                        <asp:RequiredFieldValidator ID="reqtxtOperatorEmailAddress" runat="server" ControlToValidate="txtOperatorEmailAddress" ErrorMessage="Please enter operator email." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="reqtxtOperatorEmailAddress" />
                        <asp:RegularExpressionValidator ID="regextxtOperatorEmailAddress" runat="server" ControlToValidate="txtOperatorEmailAddress" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid operator email address." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="regextxtOperatorEmailAddress" /></td>
                    <td>License No.</td>
                    <td><asp:TextBox ID="txtOperatorLicenceNo" runat="server" MaxLength="50" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="ftbeOperatorLicenceNo" runat="server" TargetControlID="txtOperatorLicenceNo" FilterType="Custom, Numbers, UppercaseLetters, LowercaseLetters" ValidChars="-" /></td>
                    <td>Expiration Date</td>
                    <td><asp:TextBox ID="txtOperatorExpiryDate" runat="server" placeholder="MM/dd/yyyy" />
                        <asp:RequiredFieldValidator ID="rfvOperatorExpiryDate" runat="server" ControlToValidate="txtOperatorExpiryDate" Enabled="false" ErrorMessage="Please enter the operator license expiration date." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceOperatorExpiryDate" runat="server" TargetControlID="rfvOperatorExpiryDate" /></td>
                </tr>
                <tr>
                    <td>Height</td>
                    <td><asp:DropDownList ID="ddlOperatorHeightft" runat="server">
                            <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" Selected="True" />
                            <asp:ListItem Value="5" /><asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" />
                        </asp:DropDownList> ft.
                        <asp:DropDownList ID="ddlOperatorHeightin" runat="server">
                            <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" />
                            <asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" /><asp:ListItem Value="10" /><asp:ListItem Value="11" />
                        </asp:DropDownList> in.</td>
                    <td>Weight (lbs.)</td>
                    <td><asp:TextBox ID="txtOperatorWeight" runat="server" MaxLength="4" Columns="4" />
                        <asp:RequiredFieldValidator ID="regtxtOperatorWeight" runat="server" ControlToValidate="txtOperatorWeight" ErrorMessage="Please enter operator weight." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="regtxtOperatorWeight" /></td>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlOperatorDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOperatorDeviceType_SelectedIndexChanged" CausesValidation="false" /></td>
                </tr>
                <tr>
                    <td>Style</td>
                    <td><asp:DropDownList ID="ddlOperatorDeviceStyle" runat="server" /></td>
                    <td>Accessory Type</td>
                    <td><asp:DropDownList ID="ddlOperatorAccessoryType" runat="server" /></td>
                    <td>Signature on File</td>
                    <td><input type="checkbox" id="chkSignatureOnFile" runat="server" />
                        <asp:TextBox ID="txtSignedDate" runat="server" placeholder="MM/dd/yyyy" />
                        <asp:RequiredFieldValidator ID="reqtxtSignedDate" runat="server" ControlToValidate="txtSignedDate" Enabled="false" ErrorMessage="Please enter the signed date." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtSignedDate" runat="server" TargetControlID="reqtxtSignedDate" />
                        <a id="OperatorSingonFile" runat="server" href="javascript:void(0)">Sign on File by Location</a></td>
                </tr>
                <tr>
                    <td>Note</td>
                    <td colspan="5"><asp:TextBox ID="txtOperatorNote" runat="server" TextMode="MultiLine" Rows="3" Columns="60" />
                        <asp:Button ID="btnOperatorInsertDate" runat="server" Text="Insert Date" CausesValidation="false" /></td>
                </tr>
            </table>
            <div>
                <asp:Button ID="btnSaveOperator" runat="server" Text="Save" OnClick="btnSaveOperator_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upOtherOperator">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
