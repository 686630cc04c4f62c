<%@ Application Codebehind="Global.asax.cs" Inherits="EltaTra.WebApiApplication" Language="C#" %>
