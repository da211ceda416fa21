<%@ Page Title="我的积分" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="Point.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Point" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>我的积分</h1>
    <p>购买团购与邀请好友可获得积分。</p>
</asp:Content>
