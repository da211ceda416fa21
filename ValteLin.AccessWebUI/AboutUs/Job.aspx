<%@ Page Title="工作机会" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Job.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.Job" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>工作机会</h1>
    <p>我们正在招聘产品、技术与市场方面的同事，<a href="/AboutUs/JobDetail.aspx">查看职位详情</a>。</p>
</asp:Content>
