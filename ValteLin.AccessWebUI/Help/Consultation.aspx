<%@ Page Title="客服咨询" Language="C#" MasterPageFile="~/Masters/DefaultTemplate.master" AutoEventWireup="true" CodeBehind="Consultation.aspx.cs" Inherits="ValteLin.AccessWebUI.Help.Consultation" %>
<%@ Register Src="~/Components/Head_LoginLink.ascx" TagName="Head_LoginLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/Head_RegLink.ascx" TagName="Head_RegLink" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_TopAD.ascx" TagName="Side_TopAD" TagPrefix="uc" %>
<%@ Register Src="~/Components/DefaultPages/Side_TodayDeal.ascx" TagName="Side_TodayDeal" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphDefault" runat="server">
    <h1>客服咨询</h1>
    <ul>
        <li <asp:Literal ID="ltlAllStyle" runat="server" />><asp:LinkButton ID="lbtnAll" runat="server" CausesValidation="false" OnClick="lbtnAll_Click">全部</asp:LinkButton></li>
        <li <asp:Literal ID="ltlMyStyle" runat="server" />><asp:LinkButton ID="lbtnMy" runat="server" CausesValidation="false" OnClick="lbtnMy_Click">我的</asp:LinkButton></li>
    </ul>
    <asp:Panel ID="pnlNotLogin" runat="server">
        <p>请先 <uc:Head_LoginLink ID="Head_LoginLink2" runat="server" /> 或 <uc:Head_RegLink ID="Head_RegLink2" runat="server" />，再提问。</p>
    </asp:Panel>
    <asp:Panel ID="pnlLogin" runat="server">
        <p><asp:TextBox ID="txtQuestion" runat="server" TextMode="MultiLine" Rows="4" Columns="60" />
            <asp:RequiredFieldValidator ID="rfvQuestion" runat="server" ControlToValidate="txtQuestion" Display="Dynamic" ErrorMessage="请输入您的问题" /></p>
        <p><asp:Button ID="btnSubmitQuestion" runat="server" Text="提问" OnClick="btnSubmitQuestion_Click" /></p>
    </asp:Panel>
    <asp:ListView ID="lvQuestion" runat="server" DataSourceID="adsQuestion">
        <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
        <ItemTemplate><li><%# Server.HtmlEncode(Eval("Question").ToString()) %>（<%# Eval("UserName") %>，<%# Eval("DateCreated") %>）</li></ItemTemplate>
        <EmptyDataTemplate><p>还没有问题</p></EmptyDataTemplate>
    </asp:ListView>
    <asp:AccessDataSource ID="adsQuestion" runat="server" DataFile="~/App_Data/ValteLin.mdb" />
    <asp:DataPager ID="dpQuestion" runat="server" PagedControlID="lvQuestion" PageSize="10">
        <Fields><asp:NumericPagerField /></Fields>
    </asp:DataPager>
    <div id="side">
        <uc:Side_TopAD ID="Side_TopAD1" runat="server" />
        <uc:Side_TodayDeal ID="Side_TodayDeal1" runat="server" />
    </div>
</asp:Content>
