<%@ Page Title="Device Training Videos" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="DeviceTrainingVideo.aspx.cs" Inherits="LANVOLIO.UI.DeviceTrainingVideo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblDeviceTrainingVideo" runat="server" Text="Device Training Videos" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <div id="fileUploadSection" runat="server">
        <asp:FileUpload ID="fileUploadDeviceTrainingVideo" runat="server" accept=".mp4" />
        <asp:Button ID="btnVideoUpload" runat="server" Text="Upload" OnClick="btnVideoUpload_Click" />
    </div>
    <asp:Repeater ID="DeviceTrainingVideoList" runat="server" OnItemCommand="DeviceTrainingVideoList_ItemCommand">
        <HeaderTemplate>
            <table class="grid">
                <tr>
                    <th><asp:LinkButton ID="lnkSortVideoName" runat="server" Text="Video" CommandName="VideoName" /></th>
                    <th>Uploaded On</th>
                    <th></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><asp:Label ID="lblVideoId" runat="server" Text='<%# Eval("VideoId") %>' Visible="false" /><%# Eval("VideoName") %></td>
                    <td><%# Eval("UploadedOn", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                    <td><asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" OnClick="OnDelete" /></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>
    <div class="pager">
        <asp:Repeater ID="rptPager" runat="server">
            <ItemTemplate>
                <asp:LinkButton ID="lnkPage" runat="server" Text='<%# Eval("Text") %>' CommandArgument='<%# Eval("Text") %>' CssClass='<%# Eval("Value") %>'
                    Enabled='<%# Eval("Enabled") %>' OnClick="Page_Changed" />
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Content>
