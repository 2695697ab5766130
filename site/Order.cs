/*
 * Records meal orders and whether each has been settled, through one TakeawayDataContext held per
 * instance. Unsettled orders (IsSettlement false) are listed per alias or all together, each row
 * carrying Cost as Price times Quantity. UpdateOrdersByOrderID sets IsSettlement true, so the
 * order drops out of those lists. DeleteNoSettlementOrderByOrderID removes the order row with the
 * given ID.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using DAL;

/// <summary>
/// Order 訂單
/// </summary>
public class Order
{
    TakeawayDataContext DB = new TakeawayDataContext();

    /// <summary>
    /// 存入訂單至資料庫
    /// </summary>
    /// <param name="order"> 包含別名、菜單、價格、數量等的菜單 </param>
    public void InsertOrder(DAL.TakeOrder_Order order)
    {
        DB.TakeOrder_Orders.InsertOnSubmit(order);
        DB.SubmitChanges();
    }

    /// <summary>
    /// 依別名 ID 回傳訂單清單
    /// </summary>
    /// <param name="aliasID"> 別名 </param>
    public object GetOrderListByAliasID(string aliasID)
    {
        var v = from orders in DB.TakeOrder_Orders
                where orders.AliasID == aliasID
                && orders.IsSettlement == false
                select new
                {
                    // Cost is worked out inside the query, so Price 60 and Quantity 2 give Cost
                    // 120; the rows are anonymous and are not tracked for updates.
                    orders.OrderID,
                    orders.AliasID,
                    orders.MenuName,
                    orders.Price,
                    orders.Quantity,
                    Cost = orders.Price * orders.Quantity,
                    orders.IsSettlement
                };

        // ToList runs the query immediately and hands back the list typed as object.
        return v.ToList();
    }

    /// <summary>
    /// 回傳沒有經過結帳的訂單清單
    /// </summary>
    public object GetNoSettlementOrder()
    {
        var noSettlementOrders = DB.TakeOrder_Orders.Where(orders => orders.IsSettlement == false);

        var v = from o in noSettlementOrders
                select new
                {
                    o.OrderID,
                    o.AliasID,
                    o.MenuName,
                    o.Price,
                    o.Quantity,
                    Cost = o.Price * o.Quantity,
                    o.IsSettlement
                };

        // This list is built immediately with ToList, unlike GetOrderList below.
        return v.ToList();
    }
   
    /// <summary>
    /// 將訂單已經過把錢扣掉的狀態帶入資料庫
    /// </summary>
    /// <param name="OrderID"> 訂單序號 </param>
    public void UpdateOrdersByOrderID(int OrderID)
    {
        // Single throws when no order, or more than one order, has this ID. Only the flag changes,
        // and SubmitChanges writes it as an update.
        DAL.TakeOrder_Order orders = DB.TakeOrder_Orders.Single(o => o.OrderID == OrderID);
        orders.IsSettlement = true;

        DB.SubmitChanges();
    }

    /// <summary>
    /// 回傳全部訂單清單
    /// </summary>
    public object GetOrderList()
    {
        var v = from o in DB.TakeOrder_Orders
                select o;

        // Returns tracked entities for all orders, settled or not; the query runs only when the
        // caller enumerates it.
        return v;
    }

    /// <summary>
    /// 依訂單序號刪除沒有結帳的清單
    /// </summary>
    /// <param name="OrderID"> 序號 </param>
    public void DeleteNoSettlementOrderByOrderID(int OrderID)
    {
        // Single throws if the ID is missing. DeleteOnSubmit only marks the row, and the following
        // SubmitChanges issues the delete.
        DAL.TakeOrder_Order order = DB.TakeOrder_Orders.Single(o => o.OrderID == OrderID);

        DB.TakeOrder_Orders.DeleteOnSubmit(order);
        DB.SubmitChanges();
    }
}
