/*
 * Drives each page over HTTP through Browser, against one site process that SiteFixture starts for
 * the whole class. Tests either seed rows with the business classes and check the page, or act
 * through a page and check with the business classes. Because every test shares that one database,
 * assertions allow for rows left by other tests. Parallel runs are turned off for the assembly
 * because SiteTests and BusinessTests both set the process-wide DataDirectory.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each page's job, through HTTP against the site as start.sh runs it, signed in through nginx
/// </summary>
public class SiteTests : IClassFixture<SiteFixture>
{
    /// <summary>
    /// This runs before every test and points DataDirectory back at the site's copy, since a
    /// BusinessTests constructor may have moved it.
    /// </summary>
    public SiteTests(SiteFixture site)
    {
        // the business classes here work on the site's database
        AppDomain.CurrentDomain.SetData("DataDirectory", site.DataDirectory);
    }

    [Fact]
    public void MasterGreetsTheSignedInAlias()
    {
        Assert.Contains("Hi bob, Welcome to Contoso's Takeorder System!", new Browser("bob").Get("SysConfig.aspx"));
    }

    [Fact]
    public void FirstVisitMakesTheAccountWarnsOfTheBalanceAndListsRestaurantOneMenu()
    {
        // Only restaurant 1's menu must show on Default.aspx; a restaurant 2 item is added to
        // prove the filter.
        new Menus().InsertMenus(new TakeOrder_Menus { RestaurantID = 1, MenuName = "Fried rice", Price = 12, IsEffect = true, CreateDate = DateTime.Now });
        new Menus().InsertMenus(new TakeOrder_Menus { RestaurantID = 2, MenuName = "Sushi", Price = 20, IsEffect = true, CreateDate = DateTime.Now });
        Browser alice = new Browser("alice");

        string page = alice.Get("Default.aspx");

        Assert.True(new Payment().IsExistAliasID("alice"));
        // The first visit itself must have created alice's account, and with a balance of 0 the
        // page warns in red.
        Assert.Contains("style=\"color:Red;\">Hi alice, there is only ￥0 in the Takeaway System, please click <a href='ChargingMoney.aspx'>", page);
        Assert.Contains(">Fried rice<", page);
        Assert.DoesNotContain(">Sushi<", page);

        TakeOrder_Charging charging = new TakeOrder_Charging { AliasID = "alice", Charging = 20, ChargingDate = DateTime.Now };
        new Charging().InsertCharging(charging);
        new Charging().UpdateChargingByChargingID((int)charging.ChargingID);
        new Payment().UpdatePaymentByAliasIDAndChargingID("alice", (int)charging.ChargingID);

        // After an approved and credited top-up of 20, the same browser no longer gets the
        // warning.
        Assert.DoesNotContain("there is only", alice.Get("Default.aspx"));
    }

    [Fact]
    public void OrderingARowLandsOnOrdersWhichListsIt()
    {
        new Menus().InsertMenus(new TakeOrder_Menus { RestaurantID = 1, MenuName = "Spring rolls", Price = 9, IsEffect = true, CreateDate = DateTime.Now });
        Browser bob = new Browser("bob");
        string page = bob.Get("Default.aspx");
        // Finds the grid row index from the label id suffix, then the form name of the quantity
        // box in that row.
        string row = Regex.Match(page, "lblMenuName_(\\d+)\">Spring rolls<").Groups[1].Value;
        string quantity = Regex.Match(page, "name=\"([^\"]+)\" id=\"[^\"]+txtQuantity_" + row + "\"").Groups[1].Value;

        // This posts the grid command Submit$row with a quantity of 3. The site answers with a
        // redirect, which Browser follows to Orders.aspx.
        page = bob.PostBack(Browser.Content + "gvMenus", "Submit$" + row, quantity, "3");

        Assert.EndsWith("/Orders.aspx", bob.Address.AbsolutePath);
        // The cost is 9 × 3 = 27.
        Assert.Contains("<td>Spring rolls</td><td>9</td><td>3</td><td>27</td>", page);
    }

    [Fact]
    public void OrdersCancelsAnOrderAndPagesToTheSecondPage()
    {
        Browser bob = new Browser("bob");
        bob.Get("Default.aspx");
        // The account is made first by visiting Default.aspx. Six orders are meant to fill more
        // than one page, and the test requires page 2 to be non-empty and to share no ID with page
        // 1.
        for (int i = 0; i < 6; i++)
        {
            new Order().InsertOrder(BusinessTests.NewOrder("bob", 8, 1));
        }
        string[] first = OrderIDs(bob.Get("Orders.aspx"));

        string[] second = OrderIDs(bob.PostBack(Browser.Content + "gvOrderList", "Page$2"));
        Assert.NotEmpty(second);
        Assert.Empty(first.Intersect(second));

        // Reloading first matters: PostBack reuses the last page's hidden fields, so Select$0 must
        // target page 1, where row 0 is first[0].
        bob.Get("Orders.aspx");
        Assert.DoesNotContain(first[0], OrderIDs(bob.PostBack(Browser.Content + "gvOrderList", "Select$0")));
    }

    [Fact]
    public void SettlementTakesTheOrderOffAndLowersItsAliasBalanceByItsCost()
    {
        // Bob's first visit makes his account before his order is added.
        new Browser("bob").Get("Default.aspx");
        new Order().InsertOrder(BusinessTests.NewOrder("bob", 7, 2));
        Browser settler = new Browser("alice");
        // The first settlement row may belong to any alias, since the database is shared. The
        // regex captures its ID, alias and cost, and the balance is read before settling.
        Match row = Regex.Match(settler.Get("Settlement.aspx"), "<td>(\\d+)</td><td>(\\w+)</td><td>[^<]*</td><td>\\d+</td><td>\\d+</td><td>(\\d+)</td>");
        string alias = row.Groups[2].Value;
        long? balance = new Payment().GetBalanceByAliasID(alias);

        string page = settler.PostBack(Browser.Content + "gvSettlement", "Select$0");

        Assert.DoesNotContain("<td>" + row.Groups[1].Value + "</td>", page);
        Assert.Equal(balance - long.Parse(row.Groups[3].Value), new Payment().GetBalanceByAliasID(alias));
    }

    [Fact]
    public void ChargingMoneyListsTheRequestedAmount()
    {
        Browser bob = new Browser("bob");
        bob.Get("ChargingMoney.aspx");

        string page = bob.PostBack(Browser.Content + "btnSubmit", "", Browser.Content + "txtCharging", "45");

        Assert.Contains("<td>bob</td><td>45</td>", page);

        // A negative amount and an empty one must both be refused, while the earlier 45 stays
        // listed.
        page = bob.PostBack(Browser.Content + "btnSubmit", "", Browser.Content + "txtCharging", "-5");
        Assert.DoesNotContain("<td>-5</td>", page);
        page = bob.PostBack(Browser.Content + "btnSubmit", "", Browser.Content + "txtCharging", "");
        Assert.Contains("<td>bob</td><td>45</td>", page);
    }

    [Fact]
    public void SysConfigAddsARestaurantThenAMenuItemThatDefaultLists()
    {
        Browser bob = new Browser("bob");
        bob.Get("SysConfig.aspx");

        // No event target is sent; the button is named among the fields, as a submit button posts
        // itself.
        bob.PostBack("", "", Browser.Content + "txtRestaurants", "Noodle Bar", Browser.Content + "btnRestaurants", "Add restaurant");
        Assert.Contains("Noodle Bar", BusinessTests.Rows(new Restaurants().GetRestaurants()).Select(r => DataBinder.Eval(r, "RestaurantName")));

        bob.PostBack("", "", Browser.Content + "txtMenusName", "Wonton soup", Browser.Content + "txtMenusPrice", "11", Browser.Content + "btnMenus", "Add menu item");
        Assert.Contains(">Wonton soup<", bob.Get("Default.aspx"));
    }

    /// <summary>
    /// The order IDs in the rows of gvOrderList, from Cells[1]
    /// </summary>
    private static string[] OrderIDs(string page)
    {
        // Matches data rows that open with a bare <tr>, which leaves header rows out. It takes the
        // second cell's digits, and the lazy .*? stays within one line.
        return Regex.Matches(page, "<tr>\\s*<td>.*?</td><td>(\\d+)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
    }
}
