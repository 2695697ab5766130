/*
 * Sets the master page's welcome label from the session's AliasID on each page load.
 */
using System;
using System.Web.UI;

public partial class Takeaway : MasterPage {
    protected void Page_Load(object sender, EventArgs e) {
        // Throws NullReferenceException when the session has no AliasID entry.
        lblMsg.Text = "Hi " + Session["AliasID"].ToString() + ", Welcome to Contoso's Takeorder System!";
    }
}
