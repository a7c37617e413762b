<%@ Page Language="C#" CodeFile="UserActivation.aspx.cs" Inherits="EndUser_UserActivation" %>
