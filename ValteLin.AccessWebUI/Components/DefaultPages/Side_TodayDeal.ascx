<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_TodayDeal.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_TodayDeal" %>
<asp:ListView ID="lvDealToday" runat="server" DataSourceID="adsDealToday">
    <LayoutTemplate><h3>今日团购</h3><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
    <ItemTemplate><li><a href='/Deal.aspx?ID=<%# ValteLin.Common.PublicFunction.DESEncrypt(Eval("DealID").ToString()) %>'><%# Eval("DealTitle") %></a> ¥<%# Eval("NowPrice") %></li></ItemTemplate>
</asp:ListView>
<asp:AccessDataSource ID="adsDealToday" runat="server" DataFile="~/App_Data/ValteLin.mdb" SelectCommand="SELECT * FROM [S_Deal] WHERE IsCurrentDeal = Yes AND IsTodayMainDeal = Yes" />
