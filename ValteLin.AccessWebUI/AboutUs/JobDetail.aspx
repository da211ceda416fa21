<%@ Page Title="职位详情" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="JobDetail.aspx.cs" Inherits="ValteLin.AccessWebUI.AboutUs.JobDetail" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>职位详情</h1>
    <p>简历请发送至 service@localhost，注明应聘职位。</p>
</asp:Content>
