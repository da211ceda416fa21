<%@ Page Title="测试" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Test.aspx.cs" Inherits="ValteLin.AccessWebUI.Test" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>测试</h1>
    <p>测试页面。</p>
</asp:Content>
