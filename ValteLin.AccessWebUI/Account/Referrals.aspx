<%@ Page Title="邀请有奖" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Referrals.aspx.cs" Inherits="ValteLin.AccessWebUI.Account.Referrals" %>
<%@ Register Src="~/Components/Head_LoginLink.ascx" TagName="Head_LoginLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/Head_RegLink.ascx" TagName="Head_RegLink" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>邀请有奖</h1>
    <p>邀请好友注册并购买，即可获得返利。请先 <uc:Head_LoginLink ID="Head_LoginLink1" runat="server" /> 或 <uc:Head_RegLink ID="Head_RegLink1" runat="server" />，获取您的专属邀请链接。</p>
</asp:Content>
