<%@ Page Title="玩转团购" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Guide.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Guide" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>玩转团购</h1>
    <p>每天关注今日团购，邀请好友一起购买还可获得返利。</p>
</asp:Content>
