<%@ Page Title="Search Operator" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="SearchOperator.aspx.cs" Inherits="LANVOLIO.UI.SearchOperator" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script src="Scripts/fields.js" type="text/javascript"></script>
    <asp:HiddenField ID="hdfOperator" runat="server" />
    <asp:UpdatePanel ID="upRateInformation" runat="server">
        <ContentTemplate>
            <h1>Search Operator</h1>
            <div>
                <asp:TextBox ID="txtSearchText" runat="server" />
                <asp:CustomValidator ID="custtxtSearchText" runat="server" ControlToValidate="txtSearchText" ClientValidationFunction="ValidateSearchText" ErrorMessage="Please enter at least two characters." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcusttxtSearchText" runat="server" TargetControlID="custtxtSearchText" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
            </div>
            <asp:ListView ID="lvSearchOperator" runat="server">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Operator</th>
                            <th>Occupants</th>
                            <th>Payor</th>
                            <th>Cell</th>
                            <th>Sign on File</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("OperatorName") %></td>
                        <td><%# Eval("OccupantList") %></td>
                        <td><%# Eval("CustomerName") %></td>
                        <td><%# Eval("CellNumber") %></td>
                        <td><%# Eval("SigOnFile") %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No records found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upRateInformation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
