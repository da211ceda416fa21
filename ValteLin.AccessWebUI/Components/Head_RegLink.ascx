<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Head_RegLink.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.Head_RegLink" %>
<asp:LinkButton ID="lbtnReg" runat="server" CausesValidation="false" OnClick="lbtnReg_Click">注册</asp:LinkButton>
