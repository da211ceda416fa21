<%@ Page Title="订阅城市" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Subscribe.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Subscribe" %>
<%@ Register Src="~/Components/Main_ComeSoonCities.ascx" TagName="Main_ComeSoonCities" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>订阅城市</h1>
    <p>选择您所在的城市，订阅每日团购信息。</p>
    <p>城市：<uc:Main_ComeSoonCities ID="Main_ComeSoonCities1" runat="server" />
        <asp:LinkButton ID="lbtnSubscribeOther" runat="server">其他城市</asp:LinkButton>
        <asp:TextBox ID="txtCityName" runat="server" /></p>
    <p><asp:Button ID="btnSubmit" runat="server" Text="订阅" /></p>
</asp:Content>
