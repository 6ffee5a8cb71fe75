<%@ Application Codebehind="Global.asax.cs" Inherits="feedmail.Global" %>
