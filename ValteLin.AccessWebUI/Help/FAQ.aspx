<%@ Page Title="常见问题" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="FAQ.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.FAQ" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>常见问题</h1>
    <p>团购不成功会怎样？未达到成团人数时，订单款项将全额退还。</p>
</asp:Content>
