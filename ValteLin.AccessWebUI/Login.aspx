<%@ Page Title="登录" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="ValteLin.AccessWebUI.Login" %>
<%@ Register Src="~/Components/Main_PublicSystemMessage.ascx" TagName="Main_PublicSystemMessage" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>登录</h1>
    <uc:Main_PublicSystemMessage ID="Main_PublicSystemMessage1" runat="server" />
    <p>Email：<asp:TextBox ID="txtEmail" runat="server" />
        <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ErrorMessage="请输入Email" />
        <asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ErrorMessage="Email格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
    <p>密码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" ErrorMessage="请输入密码" />
        <a href="/ResetPassword.aspx">忘记密码？</a></p>
    <p><asp:CheckBox ID="ckbAutoLogin" runat="server" Text="下次自动登录" /></p>
    <p><asp:Button ID="btnSubmit" runat="server" Text="登录" OnClick="btnSubmit_Click" /> 还没有账号？<a href="/Reg.aspx">注册</a></p>
</asp:Content>
