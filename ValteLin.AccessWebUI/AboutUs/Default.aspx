<%@ Page Title="关于我们" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.Default" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>关于我们</h1>
    <p>ValteLin 每天推出一单精品团购，以超低折扣提供优质的本地服务。</p>
</asp:Content>
