<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_Invite.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_Invite" %>
<p>邀请好友购买，获返利：<a href="/Account/Referrals.aspx">邀请有奖</a></p>
