using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DAL;

/// <summary>
/// Payment 的摘要描述
/// </summary>
public class Payment
{
    /// <summary>
    /// Each instance opens its own data context, and queries returned from this class run against
    /// it when enumerated, so it must outlive their use.
    /// </summary>
    TakeawayDataContext DB = new TakeawayDataContext();

    /// <summary>
    /// IsExistAliasID() 判斷是否存在此 AliasID 的客戶付款資訊
    /// </summary>
    /// <param name="AliasID"></param>
    /// <returns></returns>
    public bool IsExistAliasID(string AliasID)
    {
        bool blnIsExst = false;

        var Pays = from p in DB.TakeOrder_Payments
                   where p.AliasID == AliasID
                   select p;
        // Returns true when at least one row matches the alias and false when none does.
        foreach(var UserPay in Pays)
        {
            if(UserPay == null)
            {
                blnIsExst = false;
            }
            else
            {
                blnIsExst = true;
            }
        }

        return blnIsExst;
    }//--> IsExistAliasID() End.

    /// <summary>
    /// InsertPayment() 新增客戶付款資訊
    /// </summary>
    /// <param name="Payment"></param>
    public void InsertPayment(TakeOrder_Payment Payment)
    {
        DB.TakeOrder_Payments.InsertOnSubmit(Payment);
        DB.SubmitChanges();
    }//--> InsertPayment() End.

    /// <summary>
    /// UpdatePaymentByAliasIDAndChargingID() 更新單筆 Payment 戶籍的實際付款
    /// </summary>
    /// <param name="AliasID"></param>
    /// <param name="ChargingID"></param>
    public void UpdatePaymentByAliasIDAndChargingID(string AliasID, int ChargingID)
    {
        // Single throws unless exactly one charging has this ID and alias, so a charging cannot be
        // applied to another alias.
        var QChargings = DB.TakeOrder_Chargings.Single(
            c => c.ChargingID == ChargingID && c.AliasID == AliasID);

        // Expects exactly one payment row per alias; none or several throws.
        var QPayment = DB.TakeOrder_Payments.Single(
            p => p.AliasID == AliasID);

        // Example: 500 stored plus a 300 charging leaves 800.
        QPayment.EffectivePayment += QChargings.Charging;      // 原本有的儲值金額再加上新購買的儲值金額
            
        DB.SubmitChanges();
    }//--> UpdatePaymentByAliasIDAndChargingID() End.

    /// <summary>
    /// UpdatePaymentByAliasIDAndOrderID() 更新單筆 Payment 戶籍的應付款項
    /// </summary>
    /// <param name="AliasID"></param>
    /// <param name="OrderID"></param>
    public void UpdatePaymentByAliasIDAndOrderID(string AliasID, int OrderID)
    {
        // The order is found by OrderID alone and is not checked against the alias.
        var QOrders = DB.TakeOrder_Orders.Single(o => o.OrderID == OrderID);

        var QPayment = DB.TakeOrder_Payments.Single(
            p => p.AliasID == AliasID);
        
        // Example: Price 80 and Quantity 2 add 160 to the amount owed.
        QPayment.NeedPayment += (QOrders.Price * QOrders.Quantity);     //  原本應付金額 + 新點的訂餐價格

        DB.SubmitChanges();      
    }//--> UpdatePaymentByAliasIDAndOrderID() End.

    /// <summary>
    /// GetPaymentList() 取得全部的客戶付款資訊
    /// </summary>
    /// <returns></returns>
    public object GetPaymentList()
    {
        var QPayments = from p in DB.TakeOrder_Payments
                        select p;

        // The query is deferred and only runs when the caller enumerates or binds it.
        return QPayments;
    }//--> GetPaymentList() End.

    /// <summary>
    /// GetBalanceByAliasID() 取得客戶的儲值金申請後剩餘金額
    /// </summary>
    /// <param name="AliasID"></param>
    /// <returns></returns>
    public long? GetBalanceByAliasID(string AliasID)
    {
        // With no matching row this 0 is returned; with several, the last row's Balance wins,
        // which may be null.
        long? lngBalance = 0;

        var QPayments = from p in DB.TakeOrder_Payments
                        where p.AliasID == AliasID
                        select new { Balance = p.Balance };

        foreach (var Payments in QPayments)
        {
            lngBalance = Payments.Balance;
        }

        return lngBalance;
    }//--> GetBalanceByAliasID() End.
}
