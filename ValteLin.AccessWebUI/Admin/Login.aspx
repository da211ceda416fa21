<%@ Page Title="管理员登录" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="ValteLin.AccessWebUI.Admin.Login" %>
<%@ Register Src="~/Components/Main_PublicSystemMessage.ascx" TagName="Main_PublicSystemMessage" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>管理员登录</h1>
    <uc:Main_PublicSystemMessage ID="Main_PublicSystemMessage1" runat="server" />
    <p>用户名：<asp:TextBox ID="txtAdminName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvAdminName" runat="server" ControlToValidate="txtAdminName" Display="Dynamic" ErrorMessage="请输入用户名" /></p>
    <p>密码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" ErrorMessage="请输入密码" /></p>
    <p><asp:Button ID="btnSubmit" runat="server" Text="登录" OnClick="btnSubmit_Click" /></p>
</asp:Content>
