<%@ Page Title="投票" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Vote.aspx.cs" Inherits="ValteLin.AccessWebUI.Vote" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>投票</h1>
    <p>您最希望下一期团购什么？</p>
    <p><asp:Button ID="btnSubmit" runat="server" Text="投票" /></p>
</asp:Content>
