<%@ Page Title="Add/Remove Column" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddMaintenanceFormColumnPopUp.aspx.cs" Inherits="LANVOLIO.UI.AddMaintenanceFormColumnPopUp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function el(id) { return document.getElementById('ctl00_ContentPlaceHolder1_' + id); }

        // Drag a column onto another to put it there (then Save Order); its buttons edit or delete it.
        function reInitDragAndDropSorting() {
            var list = document.getElementById('sortable');
            if (!list) return;
            var items = list.getElementsByTagName('li'), buttons = list.getElementsByTagName('button'), dragged = null;
            for (var i = 0; i < items.length; i++) {
                items[i].draggable = true;
                items[i].ondragstart = function () { dragged = this; };
                items[i].ondragover = function (e) { e.preventDefault(); };
                items[i].ondrop = function (e) {
                    e.preventDefault();
                    if (!dragged || dragged == this) return;
                    list.insertBefore(dragged, this);
                    var names = [];
                    for (var j = 0; j < items.length; j++) names.push(items[j].id);
                    el('hdnSequenceList').value = names.join(',');
                };
            }
            for (var k = 0; k < buttons.length; k++) {
                buttons[k].onclick = function () {
                    var name = this.getAttribute('data-columnname');
                    if (this.className == 'btnEdit') {
                        el('txtColumnName').value = el('hdntxtColumnName').value = name;
                        el('hdntxtColumnId').value = this.getAttribute('data-columnid');
                    } else if (confirm('Delete the column "' + name + '"?')) {
                        el('hdntxtColumnName').value = name;
                        el('btnDelete').click();
                    }
                };
            }
        }

        function MaxColumnLimitValidation() { alert('At most 25 columns can be added.'); }
        function duplicateNameValidation() { alert('A column with this name already exists.'); }

        // Hands the values (with renamed columns) back to the log and has it redraw its table.
        function fnSetValue() {
            if (!window.opener || window.opener.closed) return;
            var data = window.opener.document.getElementById('ctl00_cphContent_dynamData');
            if (data) data.value = el('dynamDataForEdit').value;
            var regenerate = window.opener.document.getElementById('ctl00_cphContent_btnRegenerateHtml');
            if (regenerate) regenerate.click();
        }
    </script>
    <asp:HiddenField ID="hdnLastAssociatedCompany" runat="server" />
    <div id="showPaymentProgessbar" runat="server" style="display:none">Please wait...</div>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:HiddenField ID="hdnSequenceList" runat="server" />
    <asp:HiddenField ID="hdntxtColumnName" runat="server" />
    <asp:HiddenField ID="hdntxtColumnId" runat="server" />
    <asp:HiddenField ID="dynamDataForEdit" runat="server" />
    <table class="form">
        <tr>
            <td>Column Name</td>
            <td><asp:TextBox ID="txtColumnName" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="reqtxtColumnName" runat="server" ControlToValidate="txtColumnName" ErrorMessage="Please enter column name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFirstName" runat="server" TargetControlID="reqtxtColumnName" />
                <asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
    <div id="columnList" runat="server"></div>
    <asp:Button ID="btnSaveSequence" runat="server" Text="Save Order" OnClick="btnSaveSequence_Click" CausesValidation="false" />
    <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" CausesValidation="false" style="display:none" />
    <script type="text/javascript">
        if (!el('dynamDataForEdit').value) {
            var opened = window.opener && !window.opener.closed && window.opener.document.getElementById('ctl00_cphContent_dynamData');
            el('dynamDataForEdit').value = (opened && opened.value) || '[]';
        }
        window.onbeforeunload = fnSetValue;
    </script>
</asp:Content>
