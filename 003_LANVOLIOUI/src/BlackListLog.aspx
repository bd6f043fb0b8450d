<%@ Page Title="Blacklist Log" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="BlackListLog.aspx.cs" Inherits="LANVOLIO.UI.BlackListLog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upOperatorSignatureByLocation" runat="server">
        <ContentTemplate>
            <h1><asp:Literal ID="ltrHeader" runat="server" Text="Blacklist Log" />: <asp:Literal ID="userName" runat="server" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /><asp:Label ID="lblMsg1" runat="server" /></div>
            <div id="dvBlackListMainDiv" runat="server">
                <table id="BlackListLogData" runat="server" class="form">
                    <tr id="trBlackListLog" runat="server">
                        <td>
                            <asp:Repeater ID="rptBlackListLog" runat="server">
                                <HeaderTemplate>
                                    <table class="grid">
                                        <tr>
                                            <th>Blacklisted On</th>
                                            <th>Reason</th>
                                            <th>Unblocked On</th>
                                        </tr>
                                </HeaderTemplate>
                                <ItemTemplate>
                                        <tr>
                                            <td><%# Eval("CreatedDate", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                                            <td><%# HttpUtility.HtmlEncode(Eval("BlackListReason")) %></td>
                                            <td><%# Eval("UpdatedDate", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                                        </tr>
                                </ItemTemplate>
                                <FooterTemplate>
                                    </table>
                                </FooterTemplate>
                            </asp:Repeater>
                        </td>
                    </tr>
                </table>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upOperatorSignatureByLocation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
