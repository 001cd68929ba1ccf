<%@ WebService Language="C#" Class="Solletra.IncuCyte.Web.Standard" %>
