<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_VoteTip.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_VoteTip" %>
<p>想团什么？<a href="/Vote.aspx">参加投票</a></p>
