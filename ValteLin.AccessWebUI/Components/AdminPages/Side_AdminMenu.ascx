<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_AdminMenu.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.AdminPages.Side_AdminMenu" %>
<p>管理菜单：<a href="/Admin/Default.aspx">后台首页</a></p>
