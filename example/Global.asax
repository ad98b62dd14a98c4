<%@ Application Language="C#" Inherits="Telerik.Cms.Web.HostApplication, HostStandIn" %>
