<%@ Page Title="账户设置" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="Setting.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Setting" %>
<%@ Register Src="~/Components/Main_PublicSystemMessage.ascx" TagName="Main_PublicSystemMessage" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>账户设置</h1>
    <uc:Main_PublicSystemMessage ID="Main_PublicSystemMessage1" runat="server" />
    <p>Email：<asp:TextBox ID="txtEmail" runat="server" ReadOnly="true" /></p>
    <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
    <p>新密码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />（不修改请留空）</p>
    <p>确认新密码：<asp:TextBox ID="txtRePassword" runat="server" TextMode="Password" /></p>
    <p>手机号码：<asp:TextBox ID="txtMobile" runat="server" /></p>
    <p><asp:Button ID="btnSubmitSetting" runat="server" Text="保存" OnClick="btnSubmitSetting_Click" /></p>
</asp:Content>
