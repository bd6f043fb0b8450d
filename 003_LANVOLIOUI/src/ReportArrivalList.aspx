<%@ Page Title="Arrival List" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ReportArrivalList.aspx.cs" Inherits="LANVOLIO.UI.ReportArrivalList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Arrival List</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Arrival Date</td>
            <td><asp:TextBox ID="txtArrivalDate" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtArrivalDate" runat="server" ControlToValidate="txtArrivalDate" ErrorMessage="Please enter arrival date." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtArrivalDate" runat="server" TargetControlID="reqtxtArrivalDate" /></td>
            <td>Destination</td>
            <td><asp:DropDownList ID="ddlLocation" runat="server" /></td>
            <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <rsweb:ReportViewer ID="rptvwrArrivalList" runat="server" Width="100%" Height="600px" ProcessingMode="Local">
        <LocalReport ReportPath="Report/ArrivalList.rdlc" />
    </rsweb:ReportViewer>
</asp:Content>
