namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Main_SoldoutTip
    {
        protected System.Web.UI.WebControls.TextBox txtSubscribeEmail;
        protected AjaxControlToolkit.TextBoxWatermarkExtender txtSubscribeEmail_TextBoxWatermarkExtender;
        protected System.Web.UI.WebControls.Button btnSubscribeSubmit;
    }
}
