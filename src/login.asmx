<%@ WebService Language="C#" CodeBehind="login.asmx.cs" Class="WebServiceAndFlash.login" %>
