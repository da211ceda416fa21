<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Foot.ascx.cs" Inherits="ValteLin.AccessWebUI.Components.Foot" %>
<div id="footer">
    <p>
        公司信息：<a href="/AboutUs/Default.aspx">关于我们</a> <a href="/AboutUs/Press.aspx">媒体报道</a> <a href="/AboutUs/Job.aspx">工作机会</a>
        <a href="/AboutUs/JobDetail.aspx">职位详情</a> <a href="/AboutUs/JoinUs.aspx">加入我们</a> <a href="/AboutUs/Learn.aspx">了解团购</a>
        <a href="/AboutUs/Terms.aspx">用户协议</a> <a href="/AboutUs/Privacy.aspx">隐私声明</a>
    </p>
    <p>
        用户帮助：<a href="/Help/Newbie.aspx">新手上路</a> <a href="/Help/Guide.aspx">玩转团购</a> <a href="/Help/Tutorial.aspx">购买教程</a>
        <a href="/Help/FAQ.aspx">常见问题</a> <a href="/Help/Exchange.aspx">兑换提示</a> <a href="/Help/Seller.aspx">商务合作</a>
        <a href="/Help/API.aspx">开放API</a> <a href="/Help/Subscribe.aspx">订阅城市</a> <a href="/Vote.aspx">投票</a>
    </p>
    <p><asp:Literal ID="ltlCopyright" runat="server" /></p>
</div>
