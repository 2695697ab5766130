using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using DAL;

/// <summary>
/// Menus 餐廳菜單
/// </summary>
public class Menus
{
    TakeawayDataContext DB = new TakeawayDataContext();

    /// <summary>
    /// 依餐廳 ID 回傳菜單
    /// </summary>
    /// <param name="RestaurantID"> 餐廳 ID </param>
    public object GetMenusByRestaurantID(int RestaurantID)
    {
        // All menus of one restaurant, whatever their IsEffect.
        var v = from menus in DB.TakeOrder_Menus
                where menus.RestaurantID == RestaurantID
                select menus;
        return v.ToList();
    }

    /// <summary>
    /// 新增菜單
    /// </summary>
    /// <param name="Menus"> 菜單 </param>
    public void InsertMenus(DAL.TakeOrder_Menus Menus)
    {
        // Inserts and saves at once.
        DB.TakeOrder_Menus.InsertOnSubmit(Menus);
        DB.SubmitChanges();
    }
}
