<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_BusinessTip.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_BusinessTip" %>
<p>商家合作：<a href="/Help/Seller.aspx">提供团购信息</a></p>
