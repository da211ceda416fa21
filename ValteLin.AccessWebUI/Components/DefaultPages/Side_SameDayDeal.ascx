<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Side_SameDayDeal.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Side_SameDayDeal" %>
<asp:ListView ID="lvDealSameDay" runat="server" DataSourceID="adsDealSameDay">
    <LayoutTemplate><h3>今日其他团购</h3><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
    <ItemTemplate><li><a href='/Deal.aspx?ID=<%# ValteLin.Common.PublicFunction.DESEncrypt(Eval("DealID").ToString()) %>'><%# Eval("DealTitle") %></a> ¥<%# Eval("NowPrice") %></li></ItemTemplate>
</asp:ListView>
<asp:AccessDataSource ID="adsDealSameDay" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
