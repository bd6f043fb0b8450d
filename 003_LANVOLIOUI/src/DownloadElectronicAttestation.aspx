<%@ Page Title="Electronic Attestation" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="DownloadElectronicAttestation.aspx.cs" Inherits="LANVOLIO.UI.DownloadElectronicAttestation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
