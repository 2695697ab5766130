using System;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using DAL;

/// <summary>
/// Alias 別名
/// </summary>
public class Alias
{
    TakeawayDataContext DB = new TakeawayDataContext();

    /// <summary>
    /// 建立別名，新增進 TakeOrder_Aliase 資料表中
    /// </summary>
    /// <param name="alias"> 名稱 </param>
    public void InsertAlias(DAL.TakeOrder_Aliase alias)
    {
        //判斷這個 ID 是否有被使用過
        if (!DB.TakeOrder_Aliases.Contains(alias))
        {
            // InsertOnSubmit only queues the row; the SubmitChanges call below writes it to the
            // database.
            DB.TakeOrder_Aliases.InsertOnSubmit(alias);
            DB.SubmitChanges();
        }
    }
}
