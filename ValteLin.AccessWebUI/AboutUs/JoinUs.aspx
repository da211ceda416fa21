<%@ Page Title="加入我们" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="JoinUs.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.JoinUs" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>加入我们</h1>
    <p>欢迎有志于本地生活服务的伙伴加入 ValteLin。</p>
</asp:Content>
