<%@ Page Title="账户未激活" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Unverified.aspx.cs" Inherits="ValteLin.AccessWebUI.Unverified" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>账户未激活</h1>
    <p>您的账户 <asp:Literal ID="ltlUserEmail" runat="server" /> 还没有激活，请点击激活邮件中的链接。</p>
    <p><asp:Button ID="btnResendActiveLink" runat="server" Text="重新发送激活邮件" OnClick="btnResendActiveLink_Click" />
        <asp:Literal ID="ltlSendLink" runat="server" Visible="false" Text="激活邮件已重新发送，请查收。" />
        <asp:Literal ID="ltlNotSendLink" runat="server" Visible="false" Text="激活邮件发送失败，请稍后重试。" /></p>
</asp:Content>
