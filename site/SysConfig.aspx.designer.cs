public partial class SysConfig
{
    protected global::System.Web.UI.WebControls.TextBox txtRestaurants;
    protected global::System.Web.UI.WebControls.TextBox txtMenusName;
    protected global::System.Web.UI.WebControls.TextBox txtMenusPrice;
}
