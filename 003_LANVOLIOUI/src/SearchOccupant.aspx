<%@ Page Title="Search Occupant" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="SearchOccupant.aspx.cs" Inherits="LANVOLIO.UI.SearchOccupant" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script src="Scripts/fields.js" type="text/javascript"></script>
    <script type="text/javascript">
        // Hands the chosen occupant to the occupant page that opened this popup, then closes it.
        function ChooseOccupant(occupantID) {
            if (window.opener && window.opener.SelectOccupant) {
                window.opener.SelectOccupant(occupantID);
            }
            window.close();
        }
    </script>
    <asp:HiddenField ID="hdfOperator" runat="server" />
    <asp:UpdatePanel ID="upRateInformation" runat="server">
        <ContentTemplate>
            <h1>Search Occupant</h1>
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
                            <th>Occupant</th>
                            <th>Operator</th>
                            <th>Payor</th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("OccupantName") %></td>
                        <td><%# Eval("OperatorName") %></td>
                        <td><%# Eval("CustomerName") %></td>
                        <td><a href="javascript:void(0)" onclick="ChooseOccupant(<%# Eval("OccupantID") %>)">Add</a></td>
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
