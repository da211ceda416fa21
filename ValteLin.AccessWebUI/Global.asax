<%@ Application Language="C#" %>
<script runat="server">
    /// <summary>
    /// 新会话开始时，载入“下次自动登录”保存的登录信息
    /// </summary>
    protected void Session_Start(object sender, EventArgs e)
    {
        ValteLin.AccessWebUI.ValteLinSession.LoadLoginCookie();
    }
</script>
