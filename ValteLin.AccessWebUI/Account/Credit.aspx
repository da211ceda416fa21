<%@ Page Title="资金余额" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="Credit.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Credit" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>资金余额</h1>
    <p>您的账户余额，可用于购买团购。</p>
</asp:Content>
