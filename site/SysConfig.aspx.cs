/*
 * Page that saves a restaurant or a menu item typed into text boxes; each button handler fills an
 * entity, stamps the current time, marks it effective and passes it to its insert call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;

public partial class SysConfig : System.Web.UI.Page
{
    private Restaurants bllRestaurant = new Restaurants();
    private Menus bllMenus = new Menus();
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnRestaurants_Click(object sender, EventArgs e)
    {
        TakeOrder_Restaurant restaurant = new TakeOrder_Restaurant();
        restaurant.RestaurantName = this.txtRestaurants.Text;
        restaurant.CreateDate = System.DateTime.Now;
        restaurant.IsEffect = true;
        bllRestaurant.InsertRestaurants(restaurant);
    }
    protected void btnMenus_Click(object sender, EventArgs e)
    {
        TakeOrder_Menus menu = new TakeOrder_Menus();
        // Every menu item saved here gets restaurant ID 1, whatever restaurants exist.
        menu.RestaurantID = 1;
        menu.MenuName = this.txtMenusName.Text;
        // int.Parse throws on empty or non-integer text such as "12.5", so no insert happens.
        menu.Price = int.Parse(this.txtMenusPrice.Text);
        menu.CreateDate = System.DateTime.Now;
        menu.IsEffect = true;
        bllMenus.InsertMenus(menu);
    }
}
