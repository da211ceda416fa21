<%@ Page Title="注册" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Reg.aspx.cs" Inherits="ValteLin.AccessWebUI.Reg" %>
<%@ Register Src="~/Components/Main_PublicSystemMessage.ascx" TagName="Main_PublicSystemMessage" TagPrefix="uc" %>
<%@ Register Src="~/Components/Head_LoginLink.ascx" TagName="Head_LoginLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/Main_ComeSoonCities.ascx" TagName="Main_ComeSoonCities" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>注册</h1>
    <uc:Main_PublicSystemMessage ID="Main_PublicSystemMessage1" runat="server" />
    <p>已有账号？<uc:Head_LoginLink ID="Head_LoginLink1" runat="server" /></p>
    <p>Email：<asp:TextBox ID="txtEmail" runat="server" />
        <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ErrorMessage="请输入Email" />
        <asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ErrorMessage="Email格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
    <p>用户名：<asp:TextBox ID="txtUserName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" ErrorMessage="请输入用户名" />
        <asp:RegularExpressionValidator ID="revUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" ErrorMessage="用户名必须 2 到 8 个字符" ValidationExpression=".{2,8}" /></p>
    <p>密码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" ErrorMessage="请输入密码" />
        <asp:RegularExpressionValidator ID="revPassword" runat="server" ControlToValidate="txtPassword" Display="Dynamic" ErrorMessage="密码长度必须大于 4 个字符" ValidationExpression=".{4,}" /></p>
    <p>确认密码：<asp:TextBox ID="txtRePassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="rfvRePassword" runat="server" ControlToValidate="txtRePassword" Display="Dynamic" ErrorMessage="请再次输入密码" />
        <asp:CompareValidator ID="cvRePassword" runat="server" ControlToValidate="txtRePassword" ControlToCompare="txtPassword" Display="Dynamic" ErrorMessage="两次输入密码必须相同" /></p>
    <p>所在城市：<uc:Main_ComeSoonCities ID="Main_ComeSoonCities1" runat="server" />
        <asp:LinkButton ID="lbtnSubscribeOther" runat="server" CausesValidation="false" OnClick="lbtnSubscribeOther_Click">其他城市</asp:LinkButton>
        <asp:TextBox ID="txtCityName" runat="server" Visible="false" /></p>
    <p><asp:CheckBox ID="ckbSubscribe" runat="server" Checked="true" Text="订阅每日团购信息" /></p>
    <p><asp:Button ID="btnSubmit" runat="server" Text="注册" OnClick="btnSubmit_Click" /></p>
    <p>已有账号？<uc:Head_LoginLink ID="Head_LoginLink2" runat="server" /></p>
</asp:Content>
