<%@ Control Language="C#" AutoEventWireup="true" Inherits="Layouts.Footer" %>
<div id="footer">Footer user control</div>
