namespace ValteLin.AccessWebUI
{
    public partial class Reg
    {
        protected ValteLin.AccessWebUI.Components.Main_PublicSystemMessage Main_PublicSystemMessage1;
        protected ValteLin.AccessWebUI.Components.Head_LoginLink Head_LoginLink1;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected System.Web.UI.WebControls.RegularExpressionValidator revEmail;
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUserName;
        protected System.Web.UI.WebControls.RegularExpressionValidator revUserName;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected System.Web.UI.WebControls.RegularExpressionValidator revPassword;
        protected System.Web.UI.WebControls.TextBox txtRePassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvRePassword;
        protected System.Web.UI.WebControls.CompareValidator cvRePassword;
        protected ValteLin.AccessWebUI.Components.Main_ComeSoonCities Main_ComeSoonCities1;
        protected System.Web.UI.WebControls.TextBox txtCityName;
        protected System.Web.UI.WebControls.CheckBox ckbSubscribe;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected ValteLin.AccessWebUI.Components.Head_LoginLink Head_LoginLink2;
    }
}
