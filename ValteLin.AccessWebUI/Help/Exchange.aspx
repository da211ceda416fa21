<%@ Page Title="兑换提示" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Exchange.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Exchange" %>
<%@ Register Src="~/Components/Head_LoginLink.ascx" TagName="Head_LoginLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/Head_RegLink.ascx" TagName="Head_RegLink" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>兑换提示</h1>
    <p>购买成功后，团购券将发送到您的手机，凭短信到商家消费。</p>
    <p>查看团购券请先 <uc:Head_LoginLink ID="Head_LoginLink1" runat="server" /> 或 <uc:Head_RegLink ID="Head_RegLink1" runat="server" />。</p>
</asp:Content>
