<%@ Page Title="新手上路" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Newbie.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Newbie" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>新手上路</h1>
    <p>注册并激活账户后，在团购页面点击“抢购”即可下单。</p>
</asp:Content>
