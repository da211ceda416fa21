<%@ Page Title="我的团购券" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="Coupon.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Coupon" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>我的团购券</h1>
    <p>付款成功的团购券会发送到您的手机。</p>
</asp:Content>
