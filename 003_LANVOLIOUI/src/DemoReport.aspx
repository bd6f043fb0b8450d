<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DemoReport.aspx.cs" Inherits="LANVOLIO.UI.DemoReport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Demo Report</title>
    <link href="Styles/site.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sds" runat="server" />
    </form>
</body>
</html>
