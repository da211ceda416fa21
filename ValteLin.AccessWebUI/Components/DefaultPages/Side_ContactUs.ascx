<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_ContactUs.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_ContactUs" %>
<p>有问题？<a href="/Help/Consultation.aspx">联系客服</a></p>
