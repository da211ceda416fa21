<%@ Page Title="开放API" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="API.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.API" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>开放API</h1>
    <p>ValteLin 将提供每日团购信息的开放接口，敬请期待。</p>
</asp:Content>
