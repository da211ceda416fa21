<%@ Page Title="我的订单" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="Order.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Order" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>我的订单</h1>
    <ul>
        <li <asp:Literal ID="ltlAllStyle" runat="server" />><asp:LinkButton ID="lbtnAll" runat="server" OnClick="lbtnAll_Click">全部</asp:LinkButton></li>
        <li <asp:Literal ID="ltlNotPaiedStyle" runat="server" />><asp:LinkButton ID="lbtnNotPaied" runat="server" OnClick="lbtnNotPaied_Click">未付款</asp:LinkButton></li>
        <li <asp:Literal ID="ltlPaiedStyle" runat="server" />><asp:LinkButton ID="lbtnPaied" runat="server" OnClick="lbtnPaied_Click">已付款</asp:LinkButton></li>
    </ul>
    <asp:ListView ID="lvOrder" runat="server" DataSourceID="adsOrder" OnDataBound="lvOrder_DataBound">
        <LayoutTemplate>
            <table>
                <tr><th>团购项目</th><th>数量</th><th>总价</th><th>状态</th></tr>
                <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
            </table>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><%# Eval("DealTitle") %></td>
                <td><%# Eval("Quantity") %></td>
                <td>¥<%# Eval("TotalPrice") %></td>
                <td><%# Convert.ToInt32(Eval("OrderStatus")) == 1 ? "已付款" : "未付款 <a href='OrderPay.aspx?Order=" + ValteLin.Common.PublicFunction.DESEncrypt(Eval("OrderID").ToString()) + "'>付款</a>" %></td>
            </tr>
        </ItemTemplate>
        <EmptyDataTemplate><p>没有订单</p></EmptyDataTemplate>
    </asp:ListView>
    <asp:AccessDataSource ID="adsOrder" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
    <asp:DataPager ID="dpOrder" runat="server" PagedControlID="lvOrder" PageSize="10">
        <Fields><asp:NumericPagerField /></Fields>
    </asp:DataPager>
</asp:Content>
