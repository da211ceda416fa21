<%@ Page Title="往期团购" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Deals.aspx.cs" Inherits="ValteLin.AccessWebUI.Deals" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>往期团购</h1>
    <asp:ListView ID="lvAllDeals" runat="server" DataSourceID="adsAllDeals">
        <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
        <ItemTemplate>
            <li>
                <%# Eval("DateStarted", "{0:yyyy-MM-dd}") %>
                <a href='/Deal.aspx?ID=<%# ValteLin.Common.PublicFunction.DESEncrypt(Eval("DealID").ToString()) %>'><%# Eval("DealTitle") %></a>
                现价 ¥<%# Eval("NowPrice") %>　原价 ¥<%# Eval("RealPrice") %>　已售 <%# Eval("PayNumber") %>
            </li>
        </ItemTemplate>
        <EmptyDataTemplate><p>本城市还没有团购</p></EmptyDataTemplate>
    </asp:ListView>
    <asp:AccessDataSource ID="adsAllDeals" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
    <asp:DataPager ID="dpAllDeals" runat="server" PagedControlID="lvAllDeals" PageSize="10">
        <Fields><asp:NumericPagerField /></Fields>
    </asp:DataPager>
</asp:Content>
