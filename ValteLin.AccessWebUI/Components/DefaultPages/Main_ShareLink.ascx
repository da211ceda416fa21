<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_ShareLink.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Main_ShareLink" %>
<p>分享给好友：<asp:TextBox ID="txtShareLink" runat="server" ReadOnly="true" Columns="60" /></p>
