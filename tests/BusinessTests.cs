/*
 * Exercises the business classes directly against a fresh SQLite database for each test. The
 * constructor creates a uniquely named temporary folder and runs the schema script from
 * site/App_Data/Takeaway.sql into Takeaway.sdf there. It then sets the AppDomain's DataDirectory
 * to that folder, and Dispose deletes it afterwards. Each test walks through one workflow: it
 * inserts rows, calls the state-changing methods in the order the pages would, and checks the
 * lists and balances that result. The static helpers NewAccount, NewOrder and Rows are public so
 * SiteTests can reuse them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using DAL;
using Mono.Data.Sqlite;
using Xunit;

/// <summary>
/// The business classes as the pages call them, each test on a fresh database made from the schema
/// </summary>
public class BusinessTests : IDisposable
{
    /// <summary>
    /// Four levels above the test binaries' folder, this must be the folder that holds site/ and
    /// start.sh, since both fixtures combine it with those paths.
    /// </summary>
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

    /// <summary>
    /// A Guid in the name keeps runs and test instances from sharing a folder.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "takeorder-" + Guid.NewGuid());

    public BusinessTests()
    {
        Directory.CreateDirectory(this.folder);
        // SQLite creates the file when the connection opens, and the whole schema script runs as a
        // single command.
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(this.folder, "Takeaway.sdf")))
        using (SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.Combine(Root, "site/App_Data/Takeaway.sql")), connection))
        {
            connection.Open();
            schema.ExecuteNonQuery();
        }
        // This is set only after the database exists, so no business class call can see a
        // half-built file.
        AppDomain.CurrentDomain.SetData("DataDirectory", this.folder);
    }

    public void Dispose()
    {
        // The recursive delete also removes the database file; the connection was already disposed
        // in the constructor.
        Directory.Delete(this.folder, true);
    }

    [Fact]
    public void FirstVisitMakesOneAliasAndAnEmptyAccount()
    {
        // The same alias is inserted twice, and the count below requires the second insert to
        // leave no extra row.
        new Alias().InsertAlias(new TakeOrder_Aliase { AliasID = "ann", LoginDate = DateTime.Now });
        new Alias().InsertAlias(new TakeOrder_Aliase { AliasID = "ann", LoginDate = DateTime.Now });
        Assert.Equal(1, new TakeawayDataContext().TakeOrder_Aliases.Count());

        // No account exists until NewAccount adds one, and a new account reads as a balance of 0.
        Assert.False(new Payment().IsExistAliasID("ann"));
        NewAccount("ann");
        Assert.True(new Payment().IsExistAliasID("ann"));
        Assert.Equal(0, new Payment().GetBalanceByAliasID("ann"));
    }

    [Fact]
    public void OrdersAreListedForTheirAliasWithTheirCost()
    {
        new Order().InsertOrder(NewOrder("ann", 12, 3));
        new Order().InsertOrder(NewOrder("ben", 5, 1));

        object row = Assert.Single(Rows(new Order().GetOrderListByAliasID("ann")));
        // Cost is price × quantity, 12 × 3 = 36. It is compared as a boxed long, so 36L is needed
        // for equality. Ben's order must not be listed.
        Assert.Equal(36L, DataBinder.Eval(row, "Cost"));
    }

    [Fact]
    public void CancellingDeletesTheOrder()
    {
        TakeOrder_Order order = NewOrder("ann", 12, 3);
        new Order().InsertOrder(order);

        // This relies on InsertOrder having filled in OrderID.
        new Order().DeleteNoSettlementOrderByOrderID((int)order.OrderID);

        Assert.Empty(Rows(new Order().GetOrderListByAliasID("ann")));
    }

    [Fact]
    public void SettlementTakesTheOrderOffTheListAndLowersTheBalanceByItsCost()
    {
        NewAccount("ann");
        TakeOrder_Order order = NewOrder("ann", 12, 3);
        new Order().InsertOrder(order);
        Assert.Single(Rows(new Order().GetNoSettlementOrder()));

        // Settlement takes two calls in this order: first mark the order, then charge the account.
        // The balance goes 0 − 36 = −36, so it may fall below zero.
        new Order().UpdateOrdersByOrderID((int)order.OrderID);
        new Payment().UpdatePaymentByAliasIDAndOrderID("ann", (int)order.OrderID);

        Assert.Empty(Rows(new Order().GetNoSettlementOrder()));
        Assert.Equal(-36, new Payment().GetBalanceByAliasID("ann"));
    }

    [Fact]
    public void ApprovedTopUpLeavesTheListsAndRaisesTheBalance()
    {
        NewAccount("ann");
        TakeOrder_Charging charging = new TakeOrder_Charging { AliasID = "ann", Charging = 20, ChargingDate = DateTime.Now };
        new Charging().InsertCharging(charging);
        Assert.Single(Rows(new Charging().GetChargingListByAliasID("ann")));
        Assert.Single(Rows(new Charging().GetNoChargingList()));

        // Approval also takes two steps. Afterwards the top-up leaves both the alias's list and
        // the pending list, and the balance goes 0 + 20 = 20.
        new Charging().UpdateChargingByChargingID((int)charging.ChargingID);
        new Payment().UpdatePaymentByAliasIDAndChargingID("ann", (int)charging.ChargingID);

        Assert.Empty(Rows(new Charging().GetChargingListByAliasID("ann")));
        Assert.Empty(Rows(new Charging().GetNoChargingList()));
        Assert.Equal(20, new Payment().GetBalanceByAliasID("ann"));
    }

    [Fact]
    public void ConfigurationAddsRestaurantsAndMenusOfARestaurant()
    {
        new Restaurants().InsertRestaurants(new TakeOrder_Restaurant { RestaurantName = "Noodle Bar", IsEffect = true, CreateDate = DateTime.Now });
        Assert.Equal("Noodle Bar", DataBinder.Eval(Assert.Single(Rows(new Restaurants().GetRestaurants())), "RestaurantName"));

        new Menus().InsertMenus(new TakeOrder_Menus { RestaurantID = 1, MenuName = "Beef noodles", Price = 30, IsEffect = true, CreateDate = DateTime.Now });
        // Sushi is filed under restaurant 2, for which no restaurant row was inserted; the filter
        // must still leave it out.
        new Menus().InsertMenus(new TakeOrder_Menus { RestaurantID = 2, MenuName = "Sushi", Price = 20, IsEffect = true, CreateDate = DateTime.Now });

        Assert.Equal("Beef noodles", ((TakeOrder_Menus)Assert.Single(Rows(new Menus().GetMenusByRestaurantID(1)))).MenuName);
    }

    [Fact]
    public void FullListsHoldEveryAliasRows()
    {
        new Order().InsertOrder(NewOrder("ann", 12, 3));
        new Order().InsertOrder(NewOrder("ben", 5, 1));
        // This top-up is already approved, yet the full list must still hold it, unlike the
        // pending list.
        new Charging().InsertCharging(new TakeOrder_Charging { AliasID = "ben", Charging = 20, IsApprove = true, ChargingDate = DateTime.Now });
        NewAccount("ann");

        Assert.Equal(2, Rows(new Order().GetOrderList()).Count);
        Assert.Single(Rows(new Charging().GetChargingList()));
        Assert.Single(Rows(new Payment().GetPaymentList()));
    }

    public static void NewAccount(string alias)
    {
        // Only the alias and date are set; the test above shows the balance then reads as 0.
        new Payment().InsertPayment(new TakeOrder_Payment { AliasID = alias, CalculateDate = DateTime.Now });
    }

    public static TakeOrder_Order NewOrder(string alias, long price, long quantity)
    {
        // Restaurant and menu IDs are fixed at 1. Only price and quantity vary, and they set the
        // cost.
        return new TakeOrder_Order { RestaurantID = 1, MenuID = 1, AliasID = alias, MenuName = "Dumplings", Price = price, Quantity = quantity, OrderDate = DateTime.Now };
    }

    public static List<object> Rows(object list)
    {
        // The list methods return different types, so the result is taken as object and
        // materialized; anything that isn't IEnumerable throws on the cast.
        return ((IEnumerable)list).Cast<object>().ToList();
    }
}
