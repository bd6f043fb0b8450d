<%@ Application Codebehind="Global.asax.cs" Inherits="LANVOLIO.UI.Global" Language="C#" %>
