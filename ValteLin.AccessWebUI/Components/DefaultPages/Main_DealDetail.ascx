<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Main_DealDetail.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.DefaultPages.Main_DealDetail" %>
<%-- ltlDealStatus 绑定时按数量与日期更新团购状态：0 进行中，1 已成团，2 已卖光，3 已结束；成团时记下成团时间 --%>
<asp:ListView ID="lvDeal" runat="server" DataSourceID="adsDeal">
    <LayoutTemplate><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></LayoutTemplate>
    <ItemTemplate>
        <div id="deal">
            <asp:Literal ID="ltlDealID" runat="server" Visible="false" Text='<%# Eval("DealID") %>' />
            <asp:Literal ID="ltlDealStatus" runat="server" Visible="false" Text='<%# DateTime.Now > Convert.ToDateTime(Eval("DateEnded")) ? FinishDeal(Convert.ToInt32(Eval("DealID")), Convert.ToInt32(Eval("DealStatus")), Convert.ToDateTime(Eval("DateEnded")), SetStatus(Convert.ToInt32(Eval("DealID")), Convert.ToInt32(Eval("DealStatus")), 3, "3")) : Convert.ToInt32(Eval("PayNumber")) >= Convert.ToInt32(Eval("DealNumber")) ? SetFinishedDateAndStatus(Convert.ToInt32(Eval("DealID")), Convert.ToInt32(Eval("DealStatus")), 2, DateTime.Now, Eval("DateSuccessed") is DBNull ? SetSuccess(Convert.ToInt32(Eval("DealID")), DateTime.Now, "2") : "2") : Convert.ToInt32(Eval("PayNumber")) < Convert.ToInt32(Eval("SuccessNumber")) ? SetStatus(Convert.ToInt32(Eval("DealID")), Convert.ToInt32(Eval("DealStatus")), 0, "0") : Eval("DateSuccessed") is DBNull ? SetSuccess(Convert.ToInt32(Eval("DealID")), DateTime.Now, SetStatus(Convert.ToInt32(Eval("DealID")), Convert.ToInt32(Eval("DealStatus")), 1, "1")) : SetStatus(Convert.ToInt32(Eval("DealID")), Convert.ToInt32(Eval("DealStatus")), 1, "1") %>' />
            <h1><a href='/Deal.aspx?ID=<%# ValteLin.Common.PublicFunction.DESEncrypt(Eval("DealID").ToString()) %>'><asp:Literal ID="ltlDealTitle" runat="server" Text='<%# Eval("DealTitle") %>' /></a></h1>
            <img src='<%# Eval("MainImage") %>' alt='<%# Eval("ProductName") %>' width="440" height="280" />
            <p>现价：¥<%# Eval("NowPrice") %>　原价：¥<%# Eval("RealPrice") %></p>
            <p>已有 <%# Eval("PayNumber") %> 人购买，<%# Eval("SuccessNumber") %> 人成团，剩余 <%# Convert.ToInt32(Eval("DealNumber")) - Convert.ToInt32(Eval("PayNumber")) %> 份</p>
            <p>结束时间：<%# Eval("DateEnded") %></p>
            <asp:TextBox ID="txtDealID" runat="server" Text='<%# Eval("DealID") %>' style="display:none" />
            <asp:Button ID="btnBuy" runat="server" Text="抢购" PostBackUrl="~/Buy.aspx" CausesValidation="false" />
        </div>
    </ItemTemplate>
    <EmptyDataTemplate><p>本城市今日暂无团购</p></EmptyDataTemplate>
</asp:ListView>
<asp:AccessDataSource ID="adsDeal" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
