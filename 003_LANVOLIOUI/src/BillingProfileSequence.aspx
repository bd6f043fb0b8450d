<%@ Page Title="Billing Profile Sequence" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="BillingProfileSequence.aspx.cs" Inherits="LANVOLIO.UI.BillingProfileSequence" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Moves a row one place up; the save button posts the rows' IDs in their order.
        function moveUp(link) { var li = link.parentNode; if (li.previousElementSibling) li.parentNode.insertBefore(li, li.previousElementSibling); return false; }
        function setSequence() {
            var ids = [], items = document.getElementById('sortable').getElementsByTagName('li');
            for (var i = 0; i < items.length; i++) ids.push(items[i].getAttribute('data-id'));
            document.getElementById('<%= hfBillingProfileSequence.ClientID %>').value = ids.join(',');
        }
        // Refreshes the list that opened this window, then closes it.
        function closeWindow() {
            if (window.opener && !window.opener.closed) { var b = window.opener.document.getElementById('ctl00_cphContent_btnDetailSequence'); if (b) b.click(); }
            window.close();
        }
    </script>
    <h1>Billing Profile Sequence</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <ul id="sortable">
        <asp:Repeater ID="rptBillingProfile" runat="server">
            <ItemTemplate>
                <li data-id='<%# Eval("ID") %>'><asp:Literal ID="ltrBillingID" runat="server" Visible="false" Text='<%# Eval("ID") %>' /><%# Eval("ItemName") %>
                    <a href="#" onclick="return moveUp(this);">Up</a></li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <asp:HiddenField ID="hfBillingProfileSequence" runat="server" />
    <asp:Button ID="btnSaveBillingSequence" runat="server" Text="Save" OnClientClick="setSequence();" OnClick="btnSaveBillingSequence_Click" />
</asp:Content>
