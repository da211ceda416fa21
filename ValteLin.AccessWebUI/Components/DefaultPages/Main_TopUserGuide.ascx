<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_TopUserGuide.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Main_TopUserGuide" %>
<p>每天一单精品团购，<a href="/Help/Newbie.aspx">新手上路</a></p>
