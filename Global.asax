<%@ Application Inherits="Alnovio.Web.MvcApplication" %>
