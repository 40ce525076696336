<%@ Application Inherits="Sql2Tree.MvcApplication" Language="C#" %>
