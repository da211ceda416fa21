<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_PublicSystemMessage.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.Main_PublicSystemMessage" %>
<asp:Panel ID="pnlSystemMessage" runat="server" Visible="false" CssClass="message">
    <asp:Literal ID="ltlSystemMessage" runat="server" />
</asp:Panel>
