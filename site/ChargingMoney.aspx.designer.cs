public partial class ChargingMoney
{
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.TextBox txtCharging;
    protected global::AjaxControlToolkit.NumericUpDownExtender txtCharging_NumericUpDownExtender;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.WebControls.GridView gvChargingList;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
