<%@ Page Title="Notification Log" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="OrderNotificationLog.aspx.cs" Inherits="LANVOLIO.UI.OrderNotificationLog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upOperatorSignatureByLocation" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="btnExport" />
        </Triggers>
        <ContentTemplate>
            <asp:HiddenField ID="hdnOperatorIDOnSignOnFile" runat="server" />
            <asp:HiddenField ID="hdnOperatorID" runat="server" />
            <asp:HiddenField ID="hdnIsSuperAdmin" runat="server" />
            <h1>Order Notification(s) for <asp:Literal ID="userName" runat="server" /><asp:Literal ID="ltrHeader" runat="server" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:Label ID="lblMsg1" runat="server" />
            <div>
                <input type="text" id="searchAttestation" runat="server" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                <asp:Button ID="btnExport" runat="server" Text="Export to PDF" OnClick="btnExport_Click" />
            </div>
            <div id="dvOperatorAssociatedLocation" runat="server">
                <table id="OrderNotificationData" runat="server" class="grid">
                    <tr>
                        <td>
                            <asp:Repeater ID="rptOperatorAndPayor" runat="server">
                                <HeaderTemplate>
                                    <table class="grid">
                                        <tr>
                                            <th>Date/Time of Order Notification</th>
                                            <th>Order No</th>
                                            <th>Notification Content</th>
                                            <th>Notification Type</th>
                                        </tr>
                                </HeaderTemplate>
                                <ItemTemplate>
                                        <tr>
                                            <td><asp:HyperLink ID="hypNotification" runat="server" Target="_blank" Text='<%# Eval("CreatedDateTime") %>'
                                                NavigateUrl='<%# "OrderNotificationLog.aspx?" + Request.QueryString + "&generateNotificationPdf=yes&ID=" + Eval("ID") %>' /></td>
                                            <td><%# Eval("FormatedOrderID") %></td>
                                            <td><%# Eval("NotificationContent") %></td>
                                            <td><%# Eval("NotificationType") %></td>
                                        </tr>
                                </ItemTemplate>
                                <FooterTemplate>
                                    </table>
                                </FooterTemplate>
                            </asp:Repeater>
                        </td>
                    </tr>
                    <tr id="trOperatorAssociatedLocation" runat="server" visible="false">
                        <td>No records found.</td>
                    </tr>
                </table>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upOperatorSignatureByLocation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
