/*
 * Lists supplier restaurants as ID and name pairs and inserts new ones, through one LINQ to SQL
 * context per instance.
 */
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DAL;

/// <summary>
/// 供餐商資料
/// </summary>
public class Restaurants
{
    TakeawayDataContext DB = new TakeawayDataContext();

    /// <summary>
    /// GetRestaurants() 取得供餐商清單
    /// </summary>
    /// <returns></returns>
    public object GetRestaurants()
    {
        var QRestaurants = from restaurants in DB.TakeOrder_Restaurants
                           select new
                           {
                               restaurants.RestaurantID,
                               restaurants.RestaurantName
                           };

        // Returned unexecuted: the query runs only when enumerated, so this instance's context
        // must not be disposed before then.
        return QRestaurants;
    }//--> GetRestaurants() End.

    /// <summary>
    /// InsertRestaurants() 新增供餐廠商資料
    /// </summary>
    public void InsertRestaurants(TakeOrder_Restaurant Restaurant)
    {
        DB.TakeOrder_Restaurants.InsertOnSubmit(Restaurant);
        // Afterward RestaurantID holds the database-generated identity, synced back on insert.
        DB.SubmitChanges();
    }// InsertRestaurants End.
}
