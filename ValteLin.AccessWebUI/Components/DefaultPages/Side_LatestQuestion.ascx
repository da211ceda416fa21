<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_LatestQuestion.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_LatestQuestion" %>
<h3>最新问答</h3>
<asp:ListView ID="lvLatestQuestion" runat="server" DataSourceID="adsLatestQuestion">
    <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
    <ItemTemplate><li><%# Server.HtmlEncode(Eval("Question").ToString()) %>（<%# Eval("UserName") %>）</li></ItemTemplate>
</asp:ListView>
<asp:AccessDataSource ID="adsLatestQuestion" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
<a href='/Help/Consultation.aspx?ID=<%= ValteLin.Common.PublicFunction.DESEncrypt(CurrentDealID.ToString()) %>'>我要提问</a>
