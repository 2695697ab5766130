-- The Takeaway database for SQLite, after the LINQ to SQL mapping (site/DAL).
-- start.sh and the tests make App_Data/Takeaway.sdf from it: sqlite3 Takeaway.sdf < Takeaway.sql
CREATE TABLE TakeOrder_Aliases (
    AliasID NVarChar(50) NOT NULL PRIMARY KEY,
    LoginDate DateTime NOT NULL
);

CREATE TABLE TakeOrder_Restaurants (
    RestaurantID INTEGER PRIMARY KEY,
    RestaurantName NVarChar(50) NOT NULL,
    IsEffect Bit NOT NULL,
    CreateDate DateTime NOT NULL
);

CREATE TABLE TakeOrder_Menus (
    MenuID INTEGER PRIMARY KEY,
    RestaurantID BigInt NOT NULL REFERENCES TakeOrder_Restaurants (RestaurantID),
    MenuName NVarChar(50) NOT NULL,
    Price BigInt NOT NULL,
    IsEffect Bit NOT NULL,
    CreateDate DateTime NOT NULL
);

CREATE TABLE TakeOrder_Orders (
    OrderID INTEGER PRIMARY KEY,
    RestaurantID BigInt NOT NULL REFERENCES TakeOrder_Restaurants (RestaurantID),
    MenuID BigInt NOT NULL REFERENCES TakeOrder_Menus (MenuID),
    AliasID NVarChar(50) NOT NULL REFERENCES TakeOrder_Aliases (AliasID),
    MenuName NVarChar(50) NOT NULL,
    Price BigInt NOT NULL,
    Quantity BigInt NOT NULL,
    IsSettlement Bit NOT NULL,
    OrderDate DateTime NOT NULL
);

CREATE TABLE TakeOrder_Charging (
    ChargingID INTEGER PRIMARY KEY,
    AliasID NVarChar(50) NOT NULL REFERENCES TakeOrder_Aliases (AliasID),
    Charging BigInt NOT NULL,
    IsApprove Bit NOT NULL,
    ChargingDate DateTime NOT NULL
);

CREATE TABLE TakeOrder_Payment (
    PaymentID INTEGER PRIMARY KEY,
    AliasID NVarChar(50) NOT NULL REFERENCES TakeOrder_Aliases (AliasID),
    EffectivePayment BigInt NOT NULL,
    NeedPayment BigInt NOT NULL,
    Balance BigInt GENERATED ALWAYS AS (EffectivePayment - NeedPayment),
    CalculateDate DateTime NOT NULL
);
