<%@ Page Title="我的邀请" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="MyInvites.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.MyInvites" %>
<%@ Register Src="~/Components/AccountPages/Main_InviteLink.ascx" TagName="Main_InviteLink" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>我的邀请</h1>
    <ul>
        <li <asp:Literal ID="ltlAllStyle" runat="server" />><asp:LinkButton ID="lbtnAll" runat="server" OnClick="lbtnAll_Click">全部</asp:LinkButton></li>
        <li <asp:Literal ID="ltlNotPaiedStyle" runat="server" />><asp:LinkButton ID="lbtnNotPaied" runat="server" OnClick="lbtnNotPaied_Click">未购买</asp:LinkButton></li>
        <li <asp:Literal ID="ltlPaiedStyle" runat="server" />><asp:LinkButton ID="lbtnPaied" runat="server" OnClick="lbtnPaied_Click">已购买</asp:LinkButton></li>
    </ul>
    <uc:Main_InviteLink ID="Main_InviteLink1" runat="server" />
    <asp:ListView ID="lvInvites" runat="server" DataSourceID="adsInvites">
        <LayoutTemplate>
            <table>
                <tr><th>好友</th><th>Email</th><th>是否已购买</th></tr>
                <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
            </table>
        </LayoutTemplate>
        <ItemTemplate>
            <tr><td><%# Eval("UserName") %></td><td><%# Eval("UserEmail") %></td><td><%# Convert.ToBoolean(Eval("IsUserPaied")) ? "已购买" : "未购买" %></td></tr>
        </ItemTemplate>
        <EmptyDataTemplate><p>还没有邀请到好友</p></EmptyDataTemplate>
    </asp:ListView>
    <asp:AccessDataSource ID="adsInvites" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
    <asp:DataPager ID="dpInvites" runat="server" PagedControlID="lvInvites" PageSize="10">
        <Fields><asp:NumericPagerField /></Fields>
    </asp:DataPager>
</asp:Content>
