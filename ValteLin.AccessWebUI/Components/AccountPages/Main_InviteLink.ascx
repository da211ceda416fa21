<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_InviteLink.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.AccountPages.Main_InviteLink" %>
<p>您的专属邀请链接：<asp:TextBox ID="txtShareLink" runat="server" ReadOnly="true" Columns="60" /></p>
