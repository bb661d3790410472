<%@ Page Language="C#" AutoEventWireup="true" Inherits="Layouts._Layout" %>
<%@ Register TagPrefix="nav" Namespace="NavControl" Assembly="NavControl" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="Footer.ascx" %>
<html>
<head>
  <title>Layout1</title>
  <link rel="stylesheet" type="text/css" href="Layout1.css" />
</head>
<body>
  <form id="form1" runat="server">
    <nav:NavBar ID="NavBar1" runat="server" />
    <span id="modified">Content Last Modified: <%= latest.ToShortDateString() %></span>
    <uc:Footer ID="footer" runat="server" />
  </form>
</body>
</html>
