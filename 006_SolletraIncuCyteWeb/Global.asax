<%@ Application Language="C#" Inherits="Solletra.IncuCyte.Web.Global" %>
