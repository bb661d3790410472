<%@ Page Language="C#" AutoEventWireup="true" Inherits="Layouts._Default" %>
<html>
<head id="head1" runat="server"><title>Base Page</title></head>
<body>
  <form id="form1" runat="server"></form>
</body>
</html>
