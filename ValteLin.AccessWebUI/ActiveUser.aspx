<%@ Page Title="激活账户" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="ActiveUser.aspx.cs" Inherits="ValteLin.AccessWebUI.ActiveUser" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>激活账户</h1>
    <p>您的账户已激活并已登录，<a href="/">去看看今日团购</a>。</p>
</asp:Content>
