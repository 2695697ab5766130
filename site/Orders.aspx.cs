/*
 * Lists the session's AliasID orders in a paged grid; selecting a row deletes that order and
 * reloads the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Orders : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected GridView gvOrderList;
    protected UpdatePanel UpdatePanel1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, and needs Session["AliasID"] set.
        gvOrderList.DataSource = bll.GetOrderListByAliasID(Session["AliasID"].ToString());
        gvOrderList.DataBind();
    }

    private Order bll = new Order();


    protected void gvOrderList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvOrderList.PageIndex = e.NewPageIndex;
        // Rebinds the DataSource that Page_Load has just set.
        this.gvOrderList.DataBind();
    }


    protected void gvOrderList_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        GridViewRow oGridViewRow = gvOrderList.Rows[e.NewSelectedIndex];
        // The order ID comes from the second cell and must parse as an integer.
        bll.DeleteNoSettlementOrderByOrderID(int.Parse(oGridViewRow.Cells[1].Text));

        Response.Redirect("Orders.aspx");
    }
}
