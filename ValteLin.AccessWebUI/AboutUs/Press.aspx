<%@ Page Title="媒体报道" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Press.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.Press" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>媒体报道</h1>
    <p>媒体合作请联系 service@localhost。</p>
</asp:Content>
