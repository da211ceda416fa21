<%@ Page Title="管理后台" Language="C#" MasterPageFile="~/Masters/AdminTemplate.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ValteLin.AccessWebUI.Admin.Default" %>
<asp:Content ContentPlaceHolderID="cphAdmin" runat="server">
    <h1>管理后台</h1>
    <p>欢迎使用 ValteLin 管理后台。</p>
</asp:Content>
