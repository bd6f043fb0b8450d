<%@ Page Title="Sign On File By Location" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="OperatorSignatureByLocation.aspx.cs" Inherits="LANVOLIO.UI.OperatorSignatureByLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // The page methods of this page, called as ASP.NET AJAX calls them (JSON in, the result in "d").
        function PageMethod(name, args) {
            var request = new XMLHttpRequest();
            request.open('POST', 'OperatorSignatureByLocation.aspx/' + name, false);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.send(JSON.stringify(args));
            return JSON.parse(request.responseText).d;
        }
        function Field(id) { return document.getElementById(id); }
        // Fills the form with the locations and device types of a sign-on file (0: a new one).
        function LoadSignOnFile(signOnFileID) {
            Field('<%= hdnOperatorIDOnSignOnFile.ClientID %>').value = signOnFileID;
            var args = { operatorID: Field('<%= hdnOperatorID.ClientID %>').value, operatorSignOnFileID: signOnFileID,
                IsSuperAdmin: Field('<%= hdnIsSuperAdmin.ClientID %>').value };
            var data = PageMethod('MergeLocationList', args);
            Field('<%= txtSignDate.ClientID %>').value = PageMethod('GetOperationSignDate', args);
            var html = '<table class="grid"><tr><th>Location</th><th>Associated Company</th><th>Device Types</th></tr>';
            for (var i = 0; i < data.list.length; i++) {
                var site = data.list[i], devices = '';
                for (var j = 0; j < site.lstdevicetype.length; j++) {
                    var device = site.lstdevicetype[j];
                    devices += '<label><input type="checkbox" value="' + site.RSLID + '-' + device.ID + '"' + (device.M ? ' checked' : '')
                        + (device.E === false ? ' disabled' : '') + ' /> ' + device.N + '</label> ';
                }
                html += '<tr><td>' + site.LName + '</td><td>' + (site.ACompany || '') + '</td><td>' + devices + '</td></tr>';
            }
            Field('<%= dvOperatorAssociatedLocation.ClientID %>').innerHTML = html + '</table>';
            return false;
        }
        // Saves the sign date and the checked location/device pairs, then shows the list again.
        function SaveSignOnFile() {
            if (typeof Page_ClientValidate === 'function' && !Page_ClientValidate()) return false;
            var pairs = [], boxes = Field('<%= dvOperatorAssociatedLocation.ClientID %>').getElementsByTagName('input');
            for (var i = 0; i < boxes.length; i++) {
                if (boxes[i].checked) pairs.push(boxes[i].value);
            }
            var operatorID = PageMethod('SaveOperatorSignOnFileData', { LocationDevice: pairs.join(','), operatorID: Field('<%= hdnOperatorID.ClientID %>').value,
                SignDate: Field('<%= txtSignDate.ClientID %>').value, OperatorSignOnFileID: Field('<%= hdnOperatorIDOnSignOnFile.ClientID %>').value });
            if (Field('<%= hdnOperatorID.ClientID %>').value == '0') {
                // A new operator was made for the sign-on file: open the page for it.
                window.location.search = window.location.search.replace(/([?&]id=)[^&]*/, '$1' + operatorID);
                return false;
            }
            Field('<%= btnSignLocation.ClientID %>').click();
            LoadSignOnFile(0);
            return false;
        }
        window.onload = function () { LoadSignOnFile(0); };
    </script>
    <asp:UpdatePanel ID="upOperatorSignatureByLocation" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdnOperatorIDOnSignOnFile" runat="server" Value="0" />
            <asp:HiddenField ID="hdnOperatorID" runat="server" />
            <asp:HiddenField ID="hdnIsSuperAdmin" runat="server" />
            <h1><asp:Literal ID="ltrHeader" runat="server" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:Label ID="lblMsg1" runat="server" />
            <table class="grid">
                <tr>
                    <th>Sign Date</th>
                    <th>Locations</th>
                    <th>Associated Company</th>
                    <th>Device Types</th>
                    <td id="tdEditAssociatedCompanyHeader" runat="server" visible="false">Edit</td>
                    <td id="tdDeleteAssociatedCompanyHeader" runat="server" visible="false">Delete</td>
                </tr>
                <asp:Repeater ID="rptOperatorAssociatedLocation" runat="server" OnItemCommand="rptOperatorAssociatedLocation_ItemCommand" OnItemDataBound="rptOperatorAssociatedLocation_ItemDataBound">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("SignDate") %><asp:HiddenField ID="hfID" runat="server" Value='<%# Eval("ID") %>' /></td>
                            <td><%# Eval("LocationName") %></td>
                            <td><%# Eval("AssociatedCompany") %></td>
                            <td><%# Eval("DeviceTypeShortNameList") %></td>
                            <td id="tdEditAssociatedCompanyData" runat="server" visible="false"><asp:ImageButton ID="imgbtnEdit" runat="server" AlternateText="Edit" CommandName="CustomEdit"
                                CommandArgument='<%# Eval("ID") %>' OnClientClick='<%# "return LoadSignOnFile(" + Eval("ID") + ");" %>' CausesValidation="false" /></td>
                            <td id="tdDeleteAssociatedCompanyData" runat="server" visible="false"><asp:ImageButton ID="imgbtnDelete" runat="server" AlternateText="Delete" CommandName="CustomDelete"
                                CommandArgument='<%# Eval("ID") %>' OnClientClick="return confirm('Are you sure you want to delete this sign on file?');" CausesValidation="false" /></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
                <tr id="trOperatorAssociatedLocation" runat="server">
                    <td colspan="6">No sign on file found.</td>
                </tr>
            </table>
            <asp:Button ID="btnSignLocation" runat="server" style="display: none" OnClick="btnSignLocation_Click" CausesValidation="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upOperatorSignatureByLocation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
    <h2>Sign On File</h2>
    <table class="form">
        <tr>
            <td>Sign Date</td>
            <td><asp:TextBox ID="txtSignDate" runat="server" placeholder="MM/dd/yyyy" />
                <asp:RequiredFieldValidator ID="rfvSignDate" runat="server" ControlToValidate="txtSignDate" ErrorMessage="Please enter the sign date." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valSignDate" runat="server" TargetControlID="rfvSignDate" /></td>
        </tr>
    </table>
    <div id="dvOperatorAssociatedLocation" runat="server"></div>
    <div><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClientClick="return SaveSignOnFile();" /></div>
</asp:Content>
