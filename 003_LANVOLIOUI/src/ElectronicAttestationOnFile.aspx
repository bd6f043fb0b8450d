<%@ Page Title="Electronic Attestations" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="ElectronicAttestationOnFile.aspx.cs" Inherits="LANVOLIO.UI.ElectronicAttestationOnFile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upOperatorSignatureByLocation" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="btnExport" />
        </Triggers>
        <ContentTemplate>
            <asp:HiddenField ID="hdnOperatorIDOnSignOnFile" runat="server" />
            <asp:HiddenField ID="hdnOperatorID" runat="server" />
            <asp:HiddenField ID="hdnIsSuperAdmin" runat="server" />
            <h1>Electronic Attestation(s) for <asp:Literal ID="userName" runat="server" Mode="Encode" /><asp:Literal ID="ltrHeader" runat="server" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:Label ID="lblMsg1" runat="server" />
            <div>
                <input type="text" id="searchAttestation" runat="server" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                <asp:Button ID="btnExport" runat="server" Text="Export to PDF" OnClick="btnExport_Click" />
            </div>
            <div id="dvOperatorAssociatedLocation" runat="server">
                <table id="ElectronicAttestationData" runat="server" class="grid">
                    <tr>
                        <td>
                            <asp:Repeater ID="rptOperatorAndPayor" runat="server" OnItemCommand="rptOperatorAndPayor_ItemCommand" OnItemDataBound="rptOperatorAndPayor_ItemDataBound">
                                <HeaderTemplate>
                                    <table class="grid">
                                        <tr>
                                            <th><asp:LinkButton ID="lnkSortSignDate" runat="server" Text="Date/Time of Attestation" CommandName="SignDate" /></th>
                                            <th><asp:LinkButton ID="lnkSortID" runat="server" Text="Order No" CommandName="ID" /></th>
                                            <th><asp:LinkButton ID="lnkSortLocationName" runat="server" Text="Destination" CommandName="LocationName" /></th>
                                            <th><asp:LinkButton ID="lnkSortDeviceTypeName" runat="server" Text="Device Type" CommandName="DeviceTypeName" /></th>
                                            <th><asp:LinkButton ID="lnkSortArrivalDate" runat="server" Text="Arrival Date/Time" CommandName="ArrivalDate" /></th>
                                            <th><asp:LinkButton ID="lnkSortDepartureDate" runat="server" Text="Departure Date/Time" CommandName="DepartureDate" /></th>
                                        </tr>
                                </HeaderTemplate>
                                <ItemTemplate>
                                        <tr>
                                            <td><asp:Literal ID="PayorSignDate" runat="server" Visible="false" Text='<%# Eval("PayorSignDate") %>' /><asp:Literal ID="OperatorSignDate" runat="server" Visible="false" Text='<%# Eval("OperatorSignDate") %>' /></td>
                                            <td><asp:HyperLink ID="hypAttestation" runat="server" Target="_blank" Text='<%# Eval("FormatedOrderID") %>'
                                                NavigateUrl='<%# "ElectronicAttestationOnFile.aspx?" + Request.QueryString + "&generateAttestationPdf=yes&orderId=" + Eval("ID") + "-" + Eval("SubOrderID") %>' /></td>
                                            <td><%# Eval("LocationName") %></td>
                                            <td><%# Eval("DeviceTypeName") %></td>
                                            <td><%# Eval("ArrivalDate") %></td>
                                            <td><%# Eval("DepartureDate") %></td>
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
