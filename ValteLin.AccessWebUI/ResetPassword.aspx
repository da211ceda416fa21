<%@ Page Title="找回密码" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="ResetPassword.aspx.cs" Inherits="ValteLin.AccessWebUI.ResetPassword" %>
<%@ Register Src="~/Components/Main_PublicSystemMessage.ascx" TagName="Main_PublicSystemMessage" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>找回密码</h1>
    <uc:Main_PublicSystemMessage ID="Main_PublicSystemMessage1" runat="server" />
    <p>注册时的Email：<asp:TextBox ID="txtEmail" runat="server" /> <asp:Button ID="btnSubmit" runat="server" Text="发送新密码" OnClick="btnSubmit_Click" /></p>
</asp:Content>
