<%@ Page Title="" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ValteLin.AccessWebUI.Default" %>
<%@ Register Src="~/Components/DefaultPages/Main_TopUserGuide.ascx" TagName="Main_TopUserGuide" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Main_SoldoutTip.ascx" TagName="Main_SoldoutTip" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Main_ShareLink.ascx" TagName="Main_ShareLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Main_DealDetail.ascx" TagName="Main_DealDetail" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_TopAD.ascx" TagName="Side_TopAD" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_SameDayDeal.ascx" TagName="Side_SameDayDeal" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_Invite.ascx" TagName="Side_Invite" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_LatestQuestion.ascx" TagName="Side_LatestQuestion" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_VoteTip.ascx" TagName="Side_VoteTip" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_ContactUs.ascx" TagName="Side_ContactUs" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_BusinessTip.ascx" TagName="Side_BusinessTip" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_NoticeTip.ascx" TagName="Side_NoticeTip" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <uc:Main_TopUserGuide ID="Main_TopUserGuide1" runat="server" />
    <uc:Main_SoldoutTip ID="Main_SoldoutTip1" runat="server" Visible="false" />
    <uc:Main_DealDetail ID="Main_DealDetail1" runat="server" />
    <uc:Main_ShareLink ID="Main_ShareLink1" runat="server" />
    <div id="side">
        <uc:Side_TopAD ID="Side_TopAD1" runat="server" />
        <uc:Side_SameDayDeal ID="Side_SameDayDeal1" runat="server" />
        <uc:Side_Invite ID="Side_Invite1" runat="server" />
        <uc:Side_LatestQuestion ID="Side_LatestQuestion1" runat="server" />
        <uc:Side_VoteTip ID="Side_VoteTip1" runat="server" />
        <uc:Side_ContactUs ID="Side_ContactUs1" runat="server" />
        <uc:Side_BusinessTip ID="Side_BusinessTip1" runat="server" />
        <uc:Side_NoticeTip ID="Side_NoticeTip1" runat="server" />
    </div>
</asp:Content>
