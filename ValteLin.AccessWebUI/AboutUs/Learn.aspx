<%@ Page Title="了解团购" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Learn.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.Learn" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>了解团购</h1>
    <p>团购是多人一起以优惠价格购买同一商品或服务，人数达到成团人数即成交。</p>
</asp:Content>
