<%@ Page Title="Maintenance Log" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="MaintenanceAddEdit.aspx.cs" Inherits="LANVOLIO.UI.MaintenanceAddEdit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function el(id) { return document.getElementById('ctl00_cphContent_' + id); }

        // The service checks of a row: its checkboxes before the row's Check All box.
        function serviceChecks(row) {
            var checks = [], inputs = row.getElementsByTagName('input');
            for (var i = 0; i < inputs.length; i++) {
                if (inputs[i].getAttribute('data-columnid') == '0') return checks;
                checks.push(inputs[i]);
            }
            return [];
        }

        // A service check goes unchecked, checked, marked (deshin), unchecked; Check All sets the row's checks.
        function onCellClick() {
            var box = this, row = box.parentNode.parentNode, checks = serviceChecks(row);
            if (box.getAttribute('data-columnid') == '0') {
                for (var i = 0; i < checks.length; i++) { checks[i].checked = box.checked; checks[i].classList.remove('deshin'); }
            } else if (checks.indexOf(box) >= 0) {
                if (box.classList.contains('deshin')) { box.classList.remove('deshin'); box.checked = false; }
                else if (!box.checked) { box.checked = true; box.classList.add('deshin'); }
            }
            CheckIndeterminate();
            collectValues();
        }

        function CheckIndeterminate() {
            var boxes = document.querySelectorAll('#columnData input[type=checkbox]');
            for (var i = 0; i < boxes.length; i++) { boxes[i].indeterminate = boxes[i].classList.contains('deshin'); }
        }

        function selectedCount(list) {
            var n = 0;
            for (var i = 0; list && i < list.options.length; i++) { if (list.options[i].selected) n++; }
            return n;
        }

        // Puts the table's values in dynamData and the totals in hdnTableValues and on the page.
        function collectValues() {
            var table = document.getElementById('columnData');
            if (!table || !table.tBodies.length) return;
            var data = [], rows = table.tBodies[0].rows;
            var t = { openingInventory: rows.length, unitsServiced: 0, outOfOrder: 0, notUsedPreviouslyServied: 0, activeRental: 0, missing: 0 };
            var counted = { 'out of order': 'outOfOrder', 'not used/previously serviced': 'notUsedPreviouslyServied', 'active rental(reconcilled)': 'activeRental', 'missing': 'missing' };
            for (var r = 0; r < rows.length; r++) {
                var inputs = rows[r].getElementsByTagName('input'), checks = serviceChecks(rows[r]), serviced = checks.length > 0;
                for (var i = 0; i < inputs.length; i++) {
                    var input = inputs[i], column = input.getAttribute('data-columnid'), marked = input.classList.contains('deshin');
                    if (column == '0') continue;
                    if (input.type == 'text') {
                        data.push({ dataid: input.getAttribute('data-id'), datacolumnid: column, value: input.value, datachecked: '' });
                        continue;
                    }
                    data.push({ dataid: input.getAttribute('data-id'), datacolumnid: column, value: String(input.checked && !marked), datachecked: marked ? '2' : (input.checked ? '1' : '0') });
                    if (counted[column.toLowerCase()] && input.checked) t[counted[column.toLowerCase()]]++;
                    if (checks.indexOf(input) >= 0 && (!input.checked || marked)) serviced = false;
                }
                if (serviced) t.unitsServiced++;
            }
            t.confirmedOpeningInventory = t.secConfirmedOpeningInventory = t.openingInventory - t.missing;
            t.returnedToInventory = selectedCount(el('lstReturnedToInventory'));
            t.removedFromInventory = selectedCount(el('lstRemovedFromInventory'));
            t.closingInventoryTotal = t.confirmedOpeningInventory + t.returnedToInventory - t.removedFromInventory;
            for (var k in t) { if (el(k)) el(k).innerHTML = t[k]; }
            el('dynamData').value = JSON.stringify(data);
            el('hdnTableValues').value = JSON.stringify([t]);
        }

        function reInitScriptFunctionValue() {
            var inputs = document.querySelectorAll('#columnData tbody input');
            for (var i = 0; i < inputs.length; i++) {
                if (inputs[i].type == 'checkbox') inputs[i].onclick = onCellClick; else inputs[i].onchange = collectValues;
            }
            if (el('lstReturnedToInventory')) el('lstReturnedToInventory').onchange = collectValues;
            if (el('lstRemovedFromInventory')) el('lstRemovedFromInventory').onchange = collectValues;
            collectValues();
        }

        function submitLog(button) { collectValues(); el(button).click(); }
    </script>
    <asp:UpdatePanel ID="upManageLocationRestriction" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="columnHeaderData" runat="server" />
            <asp:HiddenField ID="dynamData" runat="server" />
            <asp:HiddenField ID="hdnDynamicHtmlTableContent" runat="server" />
            <asp:HiddenField ID="hdnTableValues" runat="server" />
            <asp:HiddenField ID="hdnFlagVarticalColumn" runat="server" Value="false" />
            <asp:HiddenField ID="hdnFlagCheckBoxInEachRow" runat="server" Value="false" />
            <div id="pdfcontent" runat="server">
                <h1 id="DeviceName" runat="server"></h1>
                <table class="form">
                    <tr>
                        <td>Property</td>
                        <td><asp:TextBox ID="propertyName" runat="server" ReadOnly="true" /></td>
                        <td>Form</td>
                        <td><span id="FormName" runat="server"></span></td>
                        <td><asp:Button ID="btnAddEditFormColumn" runat="server" Text="Add/Remove Column" OnClick="btnAddEditFormColumn_Click" CausesValidation="false"
                                OnClientClick="setTimeout(function () { window.open('AddMaintenanceFormColumnPopUp.aspx', 'MaintenanceFormColumn', 'width=520,height=600,scrollbars=yes'); }, 800);" />
                            <asp:Button ID="btnDiscard" runat="server" Text="Discard" OnClick="btnDiscard_Click" CausesValidation="false" /></td>
                    </tr>
                </table>
                <div id="dynamicHtmlTable" runat="server"></div>
                <table class="form">
                    <tr>
                        <td>
                            <table class="grid">
                                <tr><td>Opening Inventory</td><td><span id="openingInventory" runat="server">0</span></td></tr>
                                <tr><td>Units Serviced</td><td><span id="unitsServiced" runat="server">0</span></td></tr>
                                <tr><td>Out of Order</td><td><span id="outOfOrder" runat="server">0</span></td></tr>
                                <tr><td>Not Used/Previously Serviced</td><td><span id="notUsedPreviouslyServied" runat="server">0</span></td></tr>
                                <tr><td>Active Rental (Reconciled)</td><td><span id="activeRental" runat="server">0</span></td></tr>
                                <tr><td>Missing</td><td><span id="missing" runat="server">0</span></td></tr>
                                <tr><td>Confirmed Opening Inventory</td><td><span id="confirmedOpeningInventory" runat="server">0</span></td></tr>
                            </table>
                        </td>
                        <td>
                            Comments<br />
                            <textarea id="MaintenanceComment" runat="server" rows="4" cols="60"></textarea><br />
                            Acknowledged by <asp:TextBox ID="ackByPrintName" runat="server" /> Date <asp:TextBox ID="ackByPrintDate" runat="server" />
                        </td>
                    </tr>
                    <tr>
                        <td>
                            <table class="grid">
                                <tr><td>Confirmed Opening Inventory</td><td><span id="secConfirmedOpeningInventory" runat="server">0</span></td><td></td></tr>
                                <tr><td>Returned to Inventory</td><td><span id="returnedToInventory" runat="server">0</span></td>
                                    <td><asp:ListBox ID="lstReturnedToInventory" runat="server" SelectionMode="Multiple" /></td></tr>
                                <tr><td>Removed from Inventory</td><td><span id="removedFromInventory" runat="server">0</span></td>
                                    <td><asp:ListBox ID="lstRemovedFromInventory" runat="server" SelectionMode="Multiple" /></td></tr>
                                <tr><td>Closing Inventory Total</td><td><span id="closingInventoryTotal" runat="server">0</span></td><td></td></tr>
                            </table>
                        </td>
                        <td>
                            Associate <asp:TextBox ID="mmsPrintName" runat="server" /> Date <asp:TextBox ID="mmsPrintDate" runat="server" />
                        </td>
                    </tr>
                </table>
            </div>
            <div>
                <asp:Button ID="btnValidationsave" runat="server" Text="Save" OnClientClick="submitLog('btnSave'); return false;" />
                <asp:Button ID="btnValidationHold" runat="server" Text="Hold" OnClientClick="submitLog('btnHold'); return false;" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
                <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" style="display:none" />
                <asp:Button ID="btnHold" runat="server" Text="Hold" OnClick="btnHold_Click" style="display:none" />
                <asp:Button ID="btnRegenerateHtml" runat="server" Text="Regenerate" OnClick="btnRegenerateHtml_Click" CausesValidation="false" style="display:none" />
            </div>
            <span id="spanPDF" runat="server" style="display:none"></span>
            <div id="showPaymentProgessbar" runat="server" style="display:none">Please wait...</div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
