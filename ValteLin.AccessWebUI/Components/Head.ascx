<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Head.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.Head" %>
<%@ Register Src="~/Components/Head_LoginLink.ascx" TagName="Head_LoginLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/Head_RegLink.ascx" TagName="Head_RegLink" TagPrefix="uc" %>
<div id="header">
    <h2><a href="/">ValteLin团购</a> <asp:Literal ID="ltlCurrentCity" runat="server" /></h2>
    <asp:ListView ID="lvTopCity" runat="server" DataSourceID="adsTopCity">
        <LayoutTemplate>切换城市：<asp:PlaceHolder ID="itemPlaceholder" runat="server" /></LayoutTemplate>
        <ItemTemplate><a href='/?City=<%# ValteLin.Common.PublicFunction.DESEncrypt(Eval("CityID").ToString()) %>'><%# Eval("CityName") %></a></ItemTemplate>
    </asp:ListView>
    <asp:AccessDataSource ID="adsTopCity" runat="server" DataFile="~/App_Data/ValteLin.mdb" SelectCommand="SELECT [CityID], [CityName] FROM [S_City] ORDER BY [CityID]" />
    <p>
        <a href="/">今日团购</a> | <a href="/Deals.aspx">往期团购</a> | <a href="/Help/Consultation.aspx">客服咨询</a> |
        <a href="/Account/Referrals.aspx">邀请有奖</a> | <a href="/Help/FAQ.aspx">常见问题</a>
    </p>
    <asp:TextBox ID="txtTopSubscribeEmail" runat="server" />
    <ajaxToolkit:TextBoxWatermarkExtender ID="txtSubscribeEmail_TextBoxWatermarkExtender" runat="server" TargetControlID="txtTopSubscribeEmail" WatermarkText="输入Email，订阅每日团购" />
    <asp:Button ID="btnTopSubscribeEmailSubmit" runat="server" Text="订阅" CausesValidation="false" />
    <asp:Panel ID="pnlLogin" runat="server">
        <uc:Head_LoginLink ID="Head_LoginLink1" runat="server" /> | <uc:Head_RegLink ID="Head_RegLink1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlUser" runat="server" Visible="false">
        您好，<a href="/Account/Order.aspx"><asp:Literal ID="ltlUserName" runat="server" /></a> |
        <a href="/Account/Setting.aspx">账户设置</a> |
        <asp:LinkButton ID="lbtnLogoff" runat="server" CausesValidation="false" OnClick="lbtnLogoff_Click">退出</asp:LinkButton>
    </asp:Panel>
    <asp:Panel ID="pnlAdmin" runat="server" Visible="false">
        管理员 <a href="/Admin/Default.aspx"><asp:Literal ID="ltlAdminName" runat="server" /></a> |
        <asp:LinkButton ID="lbtnAdminLogoff" runat="server" CausesValidation="false" OnClick="lbtnLogoff_Click">退出</asp:LinkButton>
    </asp:Panel>
</div>
