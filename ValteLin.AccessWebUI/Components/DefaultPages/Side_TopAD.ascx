<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_TopAD.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_TopAD" %>
<asp:HyperLink ID="lnkAD" runat="server"><asp:Image ID="imgAD" runat="server" Width="200" Height="100" AlternateText="广告" /></asp:HyperLink>
