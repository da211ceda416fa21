<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_NoticeTip.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_NoticeTip" %>
<p>公告：团购券请在有效期内使用。</p>
