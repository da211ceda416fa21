<%@ Page Title="隐私声明" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Privacy.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.Privacy" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>隐私声明</h1>
    <p>我们只为提供服务而使用您的Email与手机号码，不会向第三方透露。</p>
</asp:Content>
