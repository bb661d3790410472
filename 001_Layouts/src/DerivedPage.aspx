<%@ Page Language="C#" AutoEventWireup="true" Inherits="Layouts.Derived" %>
<html>
<head id="head1" runat="server"><title>Derived Page</title></head>
<body>
  <form id="form1" runat="server"></form>
</body>
</html>
