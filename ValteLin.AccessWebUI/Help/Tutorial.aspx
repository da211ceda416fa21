<%@ Page Title="购买教程" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Tutorial.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Tutorial" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>购买教程</h1>
    <p>选择数量、填写手机号码、提交订单，然后付款即可。</p>
</asp:Content>
