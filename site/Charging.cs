/*
 * Stores top-up requests and tracks whether each one has been approved. One TakeawayDataContext
 * per instance serves every method, so entities it loads stay tracked for later SubmitChanges
 * calls on the same instance. Pending requests (IsApprove false) are listed either by alias or all
 * together, and UpdateChargingByChargingID sets IsApprove true, which drops that request from both
 * pending lists.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using DAL;

/// <summary>
/// Charging 儲值申請
/// </summary>
public class Charging
{
    TakeawayDataContext DB = new TakeawayDataContext();

    /// <summary>
    /// 申請儲值存入資料庫
    /// </summary>
    /// <param name="charging"> 將儲值申請傳入 </param>
    public void InsertCharging(DAL.TakeOrder_Charging charging)
    {
        DB.TakeOrder_Chargings.InsertOnSubmit(charging);
        DB.SubmitChanges();
    }

    /// <summary>
    /// 依別名 ID 回傳儲值申請清單
    /// </summary>
    /// <param name="AliasID"> 別名 ID </param>
    public object GetChargingListByAliasID(string AliasID)
    {
        // Only this alias's pending requests are selected, and they are projected into read-only
        // anonymous rows without ChargingID.
        var v = from charging in DB.TakeOrder_Chargings
                where charging.AliasID == AliasID
                && charging.IsApprove == false
                select new
                {
                    charging.AliasID,
                    charging.Charging,
                    charging.IsApprove,
                    charging.ChargingDate
                };

        // ToList runs the query now and returns a List of the anonymous type typed as object.
        return v.ToList();
    }

    /// <summary>
    /// 回傳沒有經過結帳的儲值申請清單
    /// </summary>
    /// <returns> 未結帳的清單 </returns>
    public object GetNoChargingList()
    {
        var chargings = DB.TakeOrder_Chargings.Where(charging => charging.IsApprove == false);

        var v = from ch in chargings
                select new
                {
                    ch.ChargingID,
                    ch.AliasID,
                    ch.Charging,
                    ch.IsApprove,
                    ch.ChargingDate
                };

        // No ToList here, so the query runs only when the caller enumerates it, and this
        // instance's context must still exist at that point.
        return v;
    }

    /// <summary>
    /// 更新儲值結帳後的狀況
    /// </summary>
    /// <param name="ChargingID"> 序號 </param>
    public void UpdateChargingByChargingID(int ChargingID)
    {
        // Single throws if no row or more than one row has this ID; the loaded entity is tracked,
        // so the flag change becomes an update on SubmitChanges.
        DAL.TakeOrder_Charging charging = DB.TakeOrder_Chargings.Single(c => c.ChargingID == ChargingID);
        charging.IsApprove = true;

        DB.SubmitChanges();
    }

    /// <summary>
    /// 回傳全部儲值申請清單
    /// </summary>
    public object GetChargingList()
    {
        // Returns tracked entities for every request, approved or not, and the query also runs
        // only when enumerated.
        var v = from c in DB.TakeOrder_Chargings
                select c;

        return v;
    }
}
