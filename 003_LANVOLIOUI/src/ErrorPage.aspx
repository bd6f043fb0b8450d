<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorPage.aspx.cs" Inherits="LANVOLIO.UI.ErrorPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>LANVOLIO - Error</title>
    <link href="Styles/site.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="content">
            <h1>Error</h1>
            <p>Sorry, an error occurred while processing your request. <a href="Default.aspx">Back to the dashboard</a></p>
        </div>
    </form>
</body>
</html>
