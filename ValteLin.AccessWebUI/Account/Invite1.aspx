<%@ Page Title="邀请有奖" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Invite1.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Invite1" %>
<%@ Register Src="~/Components/AccountPages/Main_InviteLink.ascx" TagName="Main_InviteLink" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>邀请有奖</h1>
    <p>把下面的链接发给好友，好友注册并购买后您可获得返利。</p>
    <uc:Main_InviteLink ID="Main_InviteLink1" runat="server" />
    <p><a href="/Account/MyInvites.aspx">查看我的邀请</a></p>
</asp:Content>
