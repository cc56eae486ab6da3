<%@ Application Inherits="ZaldaRel.MvcApplication" Language="C#" %>
