<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="MsShowCase.Web._Default" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>MsShowCase.Web</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
