/*
 * Runs on every page load, including postbacks, and relies on Session["AliasID"] being set. It
 * records a login for the session's alias and creates a zero-payment record for it if none exists.
 * It then reads the balance to show a red low-balance warning and binds restaurant 1's menus to
 * the grid. A Submit click on a grid row builds an order from that row's controls, saves it and
 * redirects to Orders.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

public partial class _Default : System.Web.UI.Page
{
    private Order bllOrder = new Order();
    private Alias bllAlias = new Alias();
    private Payment bllPayments = new Payment();
    private Menus bllMenus = new Menus();
    protected void Page_Load(object sender, EventArgs e)
    {
        // set the tmp account(alias) for the current login.
        DAL.TakeOrder_Aliase model = new DAL.TakeOrder_Aliase();
        // ToString on a missing session key throws, so this page needs the alias set beforehand.
        model.AliasID = Session["AliasID"].ToString();
        model.LoginDate = DateTime.Now;
        bllAlias.InsertAlias(model);

        // set the current account with 0 eur payment.
        DAL.TakeOrder_Payment paymentModel = new DAL.TakeOrder_Payment();
        paymentModel.AliasID = Session["AliasID"].ToString();
        paymentModel.CalculateDate = DateTime.Now;
        paymentModel.EffectivePayment = 0;
        paymentModel.NeedPayment = 0;
        // The existence check means the zero payment row is inserted only on an alias's first
        // visit, and later loads keep the stored balance.
        bool exist = bllPayments.IsExistAliasID(Session["AliasID"].ToString());
        if (!exist)
        {
            bllPayments.InsertPayment(paymentModel);
        }

        bllPayments.GetBalanceByAliasID(Session["AliasID"].ToString());

        // get the current balance.
        long? balance = bllPayments.GetBalanceByAliasID(Session["AliasID"].ToString());

        // deside the warning massage color.
        StringBuilder LableText = new StringBuilder();
        // A lifted comparison with a null balance is false, so null goes to the green branch. A
        // balance of 10 shows the red message with "10", while a balance of 15 gives an empty
        // label.
        if ((balance < 15) && (balance != null))
        {
            lblMsg.ForeColor = System.Drawing.Color.Red;
            LableText.Append("Hi ");
            LableText.Append(Session["AliasID"].ToString());
            LableText.Append(", there is only ");
            LableText.Append("￥");
            LableText.Append(balance.ToString());
            LableText.Append(" in the Takeaway System, please click <a href='ChargingMoney.aspx'> here </a> for charging money !");
        }
        else
        {
            lblMsg.ForeColor = System.Drawing.Color.Green;
            LableText.Append("");
        }
        lblMsg.Text = LableText.ToString();
        
        // The grid is bound here before any postback event handler runs, so the paging and
        // row-command handlers work on this data.
        gvMenus.DataSource = bllMenus.GetMenusByRestaurantID(1);
        gvMenus.DataBind();

    }


    protected void gvMenus_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvMenus.PageIndex = e.NewPageIndex;
        gvMenus.DataBind();
    }


    protected void gvMenus_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Submit")
        {
        // CommandArgument is the row's index within the current page's Rows collection, not an
        // index into the whole menu list.
        int index = Convert.ToInt32(e.CommandArgument); 
        GridViewRow selectedRow = gvMenus.Rows[index];
        DAL.TakeOrder_Order model = new DAL.TakeOrder_Order();
        model.RestaurantID = 1;
        model.MenuID = int.Parse((selectedRow.Cells[0].FindControl("hfMenuID") as HiddenField).Value);
        model.AliasID = Session["AliasID"].ToString();
        model.MenuName = (selectedRow.Cells[0].FindControl("lblMenuName") as Label).Text;
        // int.Parse throws FormatException unless the label's text is a plain integer.
        model.Price = int.Parse((selectedRow.Cells[1].FindControl("lblPrice") as Label).Text);
        TextBox txtQuantity = selectedRow.Cells[2].FindControl("txtQuantity") as TextBox;

        if (txtQuantity != null)
        {
            // Because Page_Load rebinds the grid first, the typed quantity is read from the posted
            // form value under the box's UniqueID.
            model.Quantity = int.Parse(Request.Params[txtQuantity.UniqueID].ToString());
        }
        
        model.OrderDate = DateTime.Now;
        bllOrder.InsertOrder(model);
        // The redirect ends this response once the order has been stored.
        Response.Redirect("Orders.aspx");

        }
    }

    protected void gvMenus_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
       
    }
}
