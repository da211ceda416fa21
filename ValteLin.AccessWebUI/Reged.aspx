<%@ Page Title="注册成功" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Reged.aspx.cs" Inherits="ValteLin.AccessWebUI.Reged" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>注册成功</h1>
    <p>激活邮件已发送到 <asp:Literal ID="ltlUserEmail" runat="server" />，请点击邮件中的链接激活账户。</p>
    <p id="ShowMailLink" runat="server"><asp:HyperLink ID="hlkMailLink" runat="server" NavigateUrl="~/Login.aspx">激活后登录</asp:HyperLink></p>
</asp:Content>
