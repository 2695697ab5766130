using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Takeaway {
    protected ContentPlaceHolder head;
    protected Label lblMsg;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm form1;
}
