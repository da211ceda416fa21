namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_TopAD
    {
        protected System.Web.UI.WebControls.HyperLink lnkAD;
        protected System.Web.UI.WebControls.Image imgAD;
    }
}
