<%@ Page Title="账户充值" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="ChargePay.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.ChargePay" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>账户充值</h1>
    <p>充值金额：¥<asp:Literal ID="ltlMoney" runat="server" /></p>
    <p><asp:Button ID="btnSubmitPayAli" runat="server" Text="使用支付宝付款" OnClick="btnSubmitPayAli_Click" /></p>
</asp:Content>
