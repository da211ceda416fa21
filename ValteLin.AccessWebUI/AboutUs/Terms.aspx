<%@ Page Title="用户协议" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Terms.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.Terms" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>用户协议</h1>
    <p>使用本站即表示您同意遵守本站的各项规则。</p>
</asp:Content>
