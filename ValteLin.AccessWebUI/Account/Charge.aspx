<%@ Page Title="账户充值" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="Charge.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Charge" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>账户充值</h1>
    <p>充值金额：<asp:TextBox ID="txtMoney" runat="server" /> 元
        <asp:RangeValidator ID="rvMoney" runat="server" ControlToValidate="txtMoney" Display="Dynamic" Type="Double" MinimumValue="1" MaximumValue="10000" ErrorMessage="充值金额须在 1 到 10000 元之间" /></p>
    <p><asp:Button ID="btnSubmitPay" runat="server" Text="去充值" PostBackUrl="~/Account/ChargePay.aspx" /></p>
</asp:Content>
