<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BottomControl.ascx.cs" Inherits="LANVOLIO.UI.UserControls.BottomControl" %>
<div class="bottom" id="lanvolioTitle" runat="server">&copy; ##LANVOLIOTitle##</div>
