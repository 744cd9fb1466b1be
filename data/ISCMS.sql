-- ISCMS database (SQLite). Booleans are BOOLEAN and dates DATETIME, so that Mono.Data.Sqlite
-- gives the program the same .NET types as the Access file did.

CREATE TABLE Goods_Unit (
    Goods_Unit_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Goods_Unit_Name VARCHAR(50) NOT NULL
);
INSERT INTO Goods_Unit(Goods_Unit_Name) VALUES ('kg'), ('pcs'), ('litre'), ('metre');

CREATE TABLE Goods (
    Goods_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name VARCHAR(50) NOT NULL,
    Description VARCHAR(255),
    Code VARCHAR(50),
    Goods_Unit_ID INTEGER NOT NULL REFERENCES Goods_Unit(Goods_Unit_ID),
    Is_Raw_Material BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE [Transaction] (
    Transaction_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Goods_ID INTEGER NOT NULL REFERENCES Goods(Goods_ID),
    Job_ID INTEGER NULL,
    Date DATETIME NOT NULL,
    Unit DOUBLE NOT NULL,
    Unit_Cost DOUBLE NOT NULL,
    Transaction_Type_ID INTEGER NOT NULL,
    Transaction_Status_ID INTEGER NOT NULL,
    Is_Raw_Material BOOLEAN NOT NULL
);

CREATE TABLE Job (
    Job_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Goods_ID INTEGER NOT NULL REFERENCES Goods(Goods_ID),
    Unit DOUBLE NOT NULL,
    Start_Date_Time DATETIME NOT NULL,
    End_Date_Time DATETIME NOT NULL,
    Status_ID INTEGER NOT NULL
);

CREATE TABLE Job_Transaction (
    Job_Transaction_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Job_ID INTEGER NOT NULL REFERENCES Job(Job_ID),
    Start_Date_Time DATETIME NOT NULL,
    End_Date_Time DATETIME NOT NULL,
    Status_ID INTEGER NOT NULL
);

CREATE TABLE Carrier (
    Carrier_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Carrier_name VARCHAR(50) NOT NULL,
    Carrier_Personal VARCHAR(50),
    Carrier_Identity VARCHAR(50)
);

CREATE TABLE Client (
    Client_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Client_Name VARCHAR(50) NOT NULL,
    Client_Address VARCHAR(255),
    Client_Email VARCHAR(50)
);

CREATE TABLE Supplier (
    Supplier_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Supplier_Name VARCHAR(50) NOT NULL,
    Supplier_Address VARCHAR(255),
    Supplier_Email VARCHAR(50)
);

CREATE TABLE Transporter (
    Transporter_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Transporter_Name VARCHAR(50) NOT NULL,
    Transporter_Address VARCHAR(255),
    Transporter_Email VARCHAR(50)
);

CREATE TABLE Employee (
    Employee_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Employee_Name VARCHAR(50) NOT NULL,
    Employee_Address VARCHAR(255),
    Employee_Email VARCHAR(50)
);

CREATE TABLE Purchase_Order (
    Purchase_Order_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Supplier_ID INTEGER NOT NULL REFERENCES Supplier(Supplier_ID),
    Goods_ID INTEGER NOT NULL REFERENCES Goods(Goods_ID),
    Unit DOUBLE NOT NULL,
    Unit_Cost DOUBLE NOT NULL,
    Date DATETIME NOT NULL,
    Is_Converted BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE Sales_Order (
    Sales_Order_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Client_ID INTEGER NOT NULL REFERENCES Client(Client_ID),
    Goods_ID INTEGER NOT NULL REFERENCES Goods(Goods_ID),
    Unit DOUBLE NOT NULL,
    Unit_Cost DOUBLE NOT NULL,
    Date DATETIME NOT NULL,
    Is_Converted BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE Purchase_Invoice (
    Purchase_Invoice_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Supplier_ID INTEGER NOT NULL REFERENCES Supplier(Supplier_ID),
    Goods_ID INTEGER NOT NULL REFERENCES Goods(Goods_ID),
    Unit DOUBLE NOT NULL,
    Unit_Cost DOUBLE NOT NULL,
    Date DATETIME NOT NULL
);

CREATE TABLE Sales_Invoice (
    Sales_Invoice_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Client_ID INTEGER NOT NULL REFERENCES Client(Client_ID),
    Goods_ID INTEGER NOT NULL REFERENCES Goods(Goods_ID),
    Unit DOUBLE NOT NULL,
    Unit_Cost DOUBLE NOT NULL,
    Date DATETIME NOT NULL
);

-- Every transaction with its goods, as the event lists read it.
CREATE VIEW vAllEventList AS
SELECT t.Goods_ID, g.Name, t.Date AS Date_Time, t.Job_ID, t.Unit, t.Unit_Cost,
       t.Unit * t.Unit_Cost AS Cost, t.Is_Raw_Material, t.Transaction_Type_ID, t.Transaction_Status_ID,
       CASE WHEN t.Job_ID IS NOT NULL THEN 'manufacturing'
            WHEN t.Is_Raw_Material THEN 'inbound' ELSE 'outbound' END AS Event_Type,
       t.Transaction_ID
FROM [Transaction] t JOIN Goods g ON g.Goods_ID = t.Goods_ID;

-- Saved queries, as an Access file keeps them: run with CommandType.StoredProcedure.
CREATE TABLE Saved_Query (
    Name VARCHAR(64) PRIMARY KEY,
    Sql TEXT NOT NULL
);

-- The lists of invoices and orders: each record with its goods and its party.
CREATE VIEW vPurchaseInvoiceList AS
SELECT i.Purchase_Invoice_ID, i.Supplier_ID, s.Supplier_Name, i.Goods_ID, g.Name, g.Description, g.Code,
       i.Unit, i.Unit_Cost, i.Date
FROM Purchase_Invoice i JOIN Goods g ON g.Goods_ID = i.Goods_ID JOIN Supplier s ON s.Supplier_ID = i.Supplier_ID;

CREATE VIEW vPurchaseOrderList AS
SELECT o.Purchase_Order_ID, o.Supplier_ID, s.Supplier_Name, o.Goods_ID, g.Name, g.Description, g.Code,
       o.Unit, o.Unit_Cost, o.Date, o.Is_Converted
FROM Purchase_Order o JOIN Goods g ON g.Goods_ID = o.Goods_ID JOIN Supplier s ON s.Supplier_ID = o.Supplier_ID;

CREATE VIEW vSalesOrderList AS
SELECT o.Sales_Order_ID, o.Client_ID, c.Client_Name, o.Goods_ID, g.Name, g.Description, g.Code,
       o.Unit, o.Unit_Cost, o.Date, o.Is_Converted
FROM Sales_Order o JOIN Goods g ON g.Goods_ID = o.Goods_ID JOIN Client c ON c.Client_ID = o.Client_ID;

-- Charts (ISCMS.Main.Chart through PlantSegregation). Each transaction with its day, its kind (type/status),
-- its cost, and its cost at the average unit cost its goods were received at (1/1), for the profit columns.
CREATE VIEW vChartTransaction AS
SELECT t.Goods_ID, date(t.Date) AS Day, t.Is_Raw_Material, t.Transaction_Type_ID, t.Transaction_Status_ID,
       t.Transaction_Type_ID || '/' || t.Transaction_Status_ID AS Kind, t.Unit, t.Unit * t.Unit_Cost AS Cost,
       t.Unit * coalesce((SELECT avg(r.Unit_Cost) FROM [Transaction] r WHERE r.Goods_ID = t.Goods_ID
                          AND r.Transaction_Type_ID = 1 AND r.Transaction_Status_ID = 1), 0) AS Current_Cost
FROM [Transaction] t;

-- Per day, type, status and kind of goods: units and cost, of one goods, or of all (with Current_Cost).
INSERT INTO Saved_Query(Name, Sql) VALUES ('TransactionCostQuantityByDayGoods', 'SELECT Day AS Date, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material, total(Unit) AS Unit, total(Cost) AS Cost
 FROM vChartTransaction WHERE Goods_ID = @Goods_ID AND Day BETWEEN @Start_Date AND @End_Date
 GROUP BY Day, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material ORDER BY Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('TransactionCostQuatityByDay', 'SELECT Day AS Date, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material, total(Unit) AS Unit, total(Cost) AS Cost,
 total(Current_Cost) AS Current_Cost FROM vChartTransaction WHERE Day BETWEEN @Start_Date AND @End_Date
 GROUP BY Day, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material ORDER BY Day');

-- One row per day with transactions in the period: the position as of that day, summed from @Start_Date,
-- in units or cost, of one goods (@Goods_ID) or of all raw material / finished goods.
INSERT INTO Saved_Query(Name, Sql) VALUES ('RawMaterialStatusOnDateByRM', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Unit END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Unit END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Unit END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Unit END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Unit END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Unit END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Unit END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Unit END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Unit END) AS Outgoing_Waste
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE Is_Raw_Material AND Goods_ID = @Goods_ID AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON s.Is_Raw_Material AND s.Goods_ID = @Goods_ID AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('RawMaterialStatusOnDateCostByGoods', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Cost END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Cost END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Cost END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Cost END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Cost END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Cost END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Cost END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Cost END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Cost END) AS Outgoing_Waste
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE Is_Raw_Material AND Goods_ID = @Goods_ID AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON s.Is_Raw_Material AND s.Goods_ID = @Goods_ID AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('RawMaterialStatusOnDateCostAll', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Cost END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Cost END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Cost END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Cost END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Cost END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Cost END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Cost END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Cost END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Cost END) AS Outgoing_Waste
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE Is_Raw_Material AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON s.Is_Raw_Material AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('RawMaterialStatusOnDateQuantityAll', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Unit END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Unit END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Unit END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Unit END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Unit END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Unit END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Unit END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Unit END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Unit END) AS Outgoing_Waste
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE Is_Raw_Material AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON s.Is_Raw_Material AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('FinishedGoodsStatusOnDateByRM', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Unit END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Unit END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Unit END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Unit END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Unit END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Unit END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Unit END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Unit END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Unit END) AS Outgoing_Waste
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE NOT Is_Raw_Material AND Goods_ID = @Goods_ID AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON NOT s.Is_Raw_Material AND s.Goods_ID = @Goods_ID AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('FinishedGoodsStatusOnDateCostByGoods', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Cost END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Cost END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Cost END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Cost END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Cost END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Cost END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Cost END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Cost END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Cost END) AS Outgoing_Waste, total(CASE s.Kind WHEN ''2/4'' THEN s.Cost - s.Current_Cost END) AS Gross_Profit
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE NOT Is_Raw_Material AND Goods_ID = @Goods_ID AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON NOT s.Is_Raw_Material AND s.Goods_ID = @Goods_ID AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('FinishedGoodsStatusOnDateCostAll', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Cost END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Cost END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Cost END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Cost END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Cost END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Cost END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Cost END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Cost END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Cost END) AS Outgoing_Waste, total(CASE s.Kind WHEN ''2/4'' THEN s.Cost - s.Current_Cost END) AS Gross_Profit
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE NOT Is_Raw_Material AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON NOT s.Is_Raw_Material AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');
INSERT INTO Saved_Query(Name, Sql) VALUES ('FinishedGoodsStatusOnDateQuantityAll', 'SELECT d.Day AS Date,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Unit END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Unit END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Unit END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Unit END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Unit END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Unit END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Unit END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Unit END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Unit END) AS Outgoing_Waste
 FROM (SELECT DISTINCT Day FROM vChartTransaction WHERE NOT Is_Raw_Material AND Day BETWEEN @Start_Date AND @End_Date) d
 JOIN vChartTransaction s ON NOT s.Is_Raw_Material AND s.Day BETWEEN @Start_Date AND d.Day GROUP BY d.Day ORDER BY d.Day');

-- One row per goods with transactions in the period: its cost sums over the period.
INSERT INTO Saved_Query(Name, Sql) VALUES ('RMAggRMCostOnDateNoNull', 'SELECT s.Goods_ID,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Cost END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Cost END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Cost END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Cost END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Cost END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Cost END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Cost END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Cost END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Cost END) AS Outgoing_Waste
 FROM vChartTransaction s WHERE s.Is_Raw_Material AND s.Day BETWEEN @Start_Date AND @End_Date GROUP BY s.Goods_ID ORDER BY s.Goods_ID');
INSERT INTO Saved_Query(Name, Sql) VALUES ('FGAggCostOnDate', 'SELECT s.Goods_ID,
 total(CASE s.Kind WHEN ''1/1'' THEN s.Cost END) AS Incomming_Current, total(CASE s.Kind WHEN ''1/2'' THEN s.Cost END) AS Incomming_Expected,
 total(CASE s.Kind WHEN ''1/3'' THEN s.Cost END) AS Incomming_InProcess, total(CASE s.Kind WHEN ''1/4'' THEN s.Cost END) AS Incomming_Sold,
 total(CASE s.Kind WHEN ''2/2'' THEN s.Cost END) AS Outgoing_Expected, total(CASE s.Kind WHEN ''2/3'' THEN s.Cost END) AS Outgoing_InProcess,
 total(CASE s.Kind WHEN ''2/4'' THEN s.Cost END) AS Outgoing_Sold, total(CASE s.Kind WHEN ''2/5'' THEN s.Cost END) AS Outgoing_Finished,
 total(CASE s.Kind WHEN ''2/6'' THEN s.Cost END) AS Outgoing_Waste, total(CASE s.Kind WHEN ''2/4'' THEN s.Cost - s.Current_Cost END) AS Gross_Profit
 FROM vChartTransaction s WHERE NOT s.Is_Raw_Material AND s.Day BETWEEN @Start_Date AND @End_Date GROUP BY s.Goods_ID ORDER BY s.Goods_ID');
-- Stock and event views (Bars, GoodsBalloon): each goods' units under each status, from @Start_Date to @End_Date
INSERT INTO Saved_Query(Name, Sql) VALUES ('RawMaterialStatusOnDate',
'SELECT @End_Date AS Date, g.Goods_ID,
    total(CASE WHEN t.Transaction_Type_ID = 1 AND t.Transaction_Status_ID = 1 THEN t.Unit WHEN t.Transaction_Type_ID = 2 AND t.Transaction_Status_ID = 5 THEN -t.Unit END) AS Incomming_Current,
    total(CASE WHEN t.Transaction_Type_ID = 1 AND t.Transaction_Status_ID = 2 THEN t.Unit END) AS Incomming_Expected,
    total(CASE WHEN t.Transaction_Type_ID = 1 AND t.Transaction_Status_ID = 3 THEN t.Unit END) AS Incomming_InProcess,
    total(CASE WHEN t.Transaction_Type_ID = 1 AND t.Transaction_Status_ID = 4 THEN t.Unit END) AS Incomming_Sold,
    total(CASE WHEN t.Transaction_Type_ID = 2 AND t.Transaction_Status_ID = 2 THEN t.Unit END) AS Outgoing_Expected,
    total(CASE WHEN t.Transaction_Type_ID = 2 AND t.Transaction_Status_ID = 3 THEN t.Unit END) AS Outgoing_InProcess,
    total(CASE WHEN t.Transaction_Type_ID = 2 AND t.Transaction_Status_ID = 4 THEN t.Unit END) AS Outgoing_Sold,
    total(CASE WHEN t.Transaction_Type_ID = 2 AND t.Transaction_Status_ID = 5 THEN t.Unit END) AS Outgoing_Finished,
    total(CASE WHEN t.Transaction_Type_ID = 2 AND t.Transaction_Status_ID = 6 THEN t.Unit END) AS Outgoing_Waste
FROM Goods g LEFT JOIN [Transaction] t ON t.Goods_ID = g.Goods_ID AND date(t.Date) BETWEEN @Start_Date AND @End_Date
WHERE g.Is_Raw_Material
GROUP BY g.Goods_ID ORDER BY g.Goods_ID');
INSERT INTO Saved_Query(Name, Sql) SELECT 'FinishedGoodsStatusOnDate', replace(Sql, 'WHERE g.Is_Raw_Material', 'WHERE NOT g.Is_Raw_Material') FROM Saved_Query WHERE Name = 'RawMaterialStatusOnDate';
INSERT INTO Saved_Query(Name, Sql) SELECT 'RawMaterialSingleCurrent', replace(Sql, 'WHERE g.Is_Raw_Material', 'WHERE g.Goods_ID = @Goods_ID') FROM Saved_Query WHERE Name = 'RawMaterialStatusOnDate';
