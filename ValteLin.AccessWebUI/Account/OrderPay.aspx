<%@ Page Title="支付订单" Language="C#" MasterPageFile="~/Masters/UserTemplate.master" AutoEventWireup="true" CodeBehind="OrderPay.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.OrderPay" %>
<asp:Content ContentPlaceHolderID="cphUser" runat="server">
    <h1>支付订单</h1>
    <table>
        <tr><th>项目</th><th>数量</th><th>价格</th><th>总价</th></tr>
        <tr>
            <td><asp:Literal ID="ltlDealTitle" runat="server" /></td>
            <td><asp:Literal ID="ltlQuantity" runat="server" /></td>
            <td>¥<asp:Literal ID="ltlPrice" runat="server" /></td>
            <td>¥<asp:Literal ID="ltlTotal" runat="server" /></td>
        </tr>
        <tr id="cardcoderow" runat="server">
            <td>礼品卡 <asp:Literal ID="ltlCardNumber" runat="server" /></td><td></td><td></td>
            <td>-¥<asp:Literal ID="ltlCardPrice" runat="server" /></td>
        </tr>
        <tr><td>应付总额</td><td></td><td></td><td>¥<asp:Literal ID="ltlTotalAll" runat="server" /></td></tr>
    </table>
    <p>团购券将发送到手机：<asp:Literal ID="ltlMobileNumber" runat="server" /></p>
    <div style="display:none">
        <asp:TextBox ID="txtDealID" runat="server" />
        <asp:TextBox ID="txtOrderID" runat="server" />
        <asp:TextBox ID="txtCardNumber" runat="server" />
    </div>
    <p><asp:Button ID="btnToPay" runat="server" Text="去付款" OnClick="btnToPay_Click" />
        <asp:LinkButton ID="lbtnModifyOrder" runat="server" PostBackUrl="~/Buy.aspx">修改订单</asp:LinkButton></p>
</asp:Content>
