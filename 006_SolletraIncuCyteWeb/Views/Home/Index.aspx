<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title><%: ViewData["Title"] %></title></head>
<body><h1><%: ViewData["Title"] %></h1></body>
</html>
