<%@ Page Title="Order Notifications" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="OrderNotificationConfiguration.aspx.cs" Inherits="LANVOLIO.UI.OrderNotificationConfiguration" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Order Notifications</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Initial notification time (hh:mm AM/PM)</td>
            <td><asp:TextBox ID="txtInitialNotificationTime" runat="server" /> <img id="imgReturnTime" runat="server" alt="Time of the day before the rental ends" /></td>
        </tr>
        <tr>
            <td>Final notification (hours before the rental ends)</td>
            <td><asp:TextBox ID="txtFinalOrderNotification" runat="server" /> <img id="img1" runat="server" alt="Hours" /></td>
        </tr>
        <tr>
            <td>Late notification (minutes after the rental ended)</td>
            <td><asp:TextBox ID="txtLateOrderNotification" runat="server" /> <img id="img3" runat="server" alt="Minutes" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
        <tr>
            <td>Charge battery notification time (hh:mm AM/PM)</td>
            <td><asp:TextBox ID="txtNotificationToCharge" runat="server" /> <img id="img2" runat="server" alt="Time of the day" />
                <asp:Button ID="btnSubmitBatteryTime" runat="server" Text="Save" OnClick="btnSubmitBatteryNotificationTIme_Click" /></td>
        </tr>
        <tr>
            <td>Dashboard highlight (hh:mm before the rental ends)</td>
            <td><asp:TextBox ID="txtDashboarHighlight" runat="server" /> <img id="img4" runat="server" alt="Hours and minutes" />
                <asp:Button ID="btnDashboarHighlight" runat="server" Text="Save" OnClick="btnDashboarHighlight_Click" /></td>
        </tr>
    </table>
</asp:Content>
