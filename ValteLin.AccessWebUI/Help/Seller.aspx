<%@ Page Title="商务合作" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Seller.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Seller" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>商务合作</h1>
    <p>商家如希望在 ValteLin 上推出团购，请联系 service@localhost。</p>
</asp:Content>
