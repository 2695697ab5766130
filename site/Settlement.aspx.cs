/*
 * Code-behind for a page that shows the orders returned by GetNoSettlementOrder in a paged grid.
 * Selecting a row passes that row's order ID to both Order and Payment updates, then reloads the
 * page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Settlement : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected GridView gvSettlement;
    protected UpdatePanel UpdatePanel1;

    Order bllOrder = new Order();
    Payment bllPayment = new Payment();
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, so the grid is rebound before any row or
        // paging event below is handled.
        gvSettlement.DataSource = this.bllOrder.GetNoSettlementOrder();
        gvSettlement.DataBind();
    }
    protected void gvSettlement_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        // Cell 0 must hold an integer order ID, or int.Parse throws; cell 1 supplies the alias
        // text.
        GridViewRow gvr = this.gvSettlement.Rows[e.NewSelectedIndex];
        this.bllOrder.UpdateOrdersByOrderID(int.Parse(gvr.Cells[0].Text));
        this.bllPayment.UpdatePaymentByAliasIDAndOrderID(gvr.Cells[1].Text, int.Parse(gvr.Cells[0].Text));
        // The redirect starts a fresh request, so Page_Load rebuilds the grid from current data.
        this.Response.Redirect("Settlement.aspx");
    }
    protected void gvSettlement_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvSettlement.PageIndex = e.NewPageIndex;
        // This rebinds the DataSource that Page_Load set earlier in this same request.
        this.gvSettlement.DataBind();
    }
}
