<%@ Page Title="" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Deal.aspx.cs" Inherits="ValteLin.AccessWebUI.Deal" %>
<%@ Register Src="~/Components/DefaultPages/Main_SoldoutTip.ascx" TagName="Main_SoldoutTip" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Main_ShareLink.ascx" TagName="Main_ShareLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Main_DealDetail.ascx" TagName="Main_DealDetail" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_TodayDeal.ascx" TagName="Side_TodayDeal" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <uc:Main_SoldoutTip ID="Main_SoldoutTip1" runat="server" Visible="false" />
    <uc:Main_DealDetail ID="Main_DealDetail1" runat="server" />
    <uc:Main_ShareLink ID="Main_ShareLink1" runat="server" />
    <div id="side">
        <uc:Side_TodayDeal ID="Side_TodayDeal1" runat="server" />
    </div>
</asp:Content>
