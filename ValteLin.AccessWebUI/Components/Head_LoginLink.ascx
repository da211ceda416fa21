<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Head_LoginLink.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.Head_LoginLink" %>
<asp:LinkButton ID="lbtnLogin" runat="server" CausesValidation="false" OnClick="lbtnLogin_Click">登录</asp:LinkButton>
