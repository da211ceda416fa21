<%@ Page Title="提交订单" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Buy.aspx.cs" Inherits="ValteLin.AccessWebUI.Buy" %>
<%@ Register Src="~/Components/Main_PublicSystemMessage.ascx" TagName="Main_PublicSystemMessage" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>提交订单</h1>
    <uc:Main_PublicSystemMessage ID="Main_PublicSystemMessage1" runat="server" />
    <table>
        <tr><th>项目</th><th>数量</th><th>价格</th><th>总价</th></tr>
        <tr>
            <td><asp:Literal ID="ltlDealTitle" runat="server" /></td>
            <td><asp:TextBox ID="txtQuantity" runat="server" Text="1" Columns="3" /></td>
            <td>¥<asp:Literal ID="ltlPrice" runat="server" /></td>
            <td>¥<asp:Literal ID="ltlTotal" runat="server" /></td>
        </tr>
        <tr id="cardcoderow" runat="server">
            <td>礼品卡 <asp:Literal ID="ltlCardNumber" runat="server" /></td><td></td><td></td>
            <td>-¥<asp:Literal ID="ltlCardPrice" runat="server" Text="0" /></td>
        </tr>
        <tr id="transferrow" runat="server">
            <td>运费</td><td></td><td></td>
            <td>¥<asp:Literal ID="ltlTransferFee" runat="server" Text="0" /></td>
        </tr>
        <tr><td>应付总额</td><td></td><td></td><td>¥<asp:Literal ID="ltlTotalAll" runat="server" /></td></tr>
    </table>
    <p>礼品卡：<asp:TextBox ID="txtCardCode" runat="server" /> <asp:Button ID="btnAddCard" runat="server" Text="使用礼品卡" CausesValidation="false" OnClick="btnAddCard_Click" /></p>
    <p>手机号码：<asp:TextBox ID="txtMobile" runat="server" />
        <asp:RegularExpressionValidator ID="revMobile" runat="server" ControlToValidate="txtMobile" Display="Dynamic" ErrorMessage="请输入正确的11位手机号码" ValidationExpression="1\d{10}" /></p>
    <p><asp:Button ID="btnPay" runat="server" Text="确认无误，购买" OnClick="btnPay_Click" /></p>
</asp:Content>
