/*
 * Lists the session alias's charges in a paged grid and adds a positive whole-number charge
 * stamped with the current time. After saving, it redirects back to this page so the list is
 * rebuilt.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class ChargingMoney : System.Web.UI.Page
{
    Charging bll = new Charging();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A disabled button does not post back, so the postback call is added after disabling it.
        this.btnSubmit.Attributes.Add("onclick", "this.disabled=true;this.value='Charging...,please waiting...';" + ClientScript.GetPostBackEventReference(this.btnSubmit, null) + ";");
        this.gvChargingList.DataSource = this.bll.GetChargingListByAliasID(this.Session["AliasID"].ToString());
        this.gvChargingList.DataBind();
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        int amount;
        // Input that is not a number, or is zero or negative, adds nothing and gives no message.
        if (!int.TryParse(this.txtCharging.Text, out amount) || amount <= 0)
        {
            return;
        }
        DAL.TakeOrder_Charging charging = new DAL.TakeOrder_Charging();
        charging.AliasID = this.Session["AliasID"].ToString();
        charging.Charging = amount;
        charging.ChargingDate = DateTime.Now;
        this.bll.InsertCharging(charging);
        Response.Redirect("ChargingMoney.aspx");
    }
    protected void gvChargingList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvChargingList.PageIndex = e.NewPageIndex;
        // Page_Load has already set the data source on this postback.
        this.gvChargingList.DataBind();
    }
}
