-- Sample data for the SQL Server stand-in: a SQL login and two databases that differ in a few
-- tables, columns, procedures, views and references, so every compare mode and the dependency
-- diagram have something to show. CompareB is made a second later, so its dates differ. CompareA
-- also holds an assembly read from the build's Model.dll, a path from the repository's root, where
-- tests/run.sh and stubs/start.sh start the stand-in, and two procedures that call each other, one
-- of them also a procedure that does not exist.
CREATE LOGIN compare_user WITH PASSWORD = 'Compare#2026'
GO
CREATE DATABASE CompareA ON (NAME = CompareData) LOG ON (NAME = CompareA_log)
GO
USE CompareA
GO
CREATE TABLE dbo.Customers (
    CustomerId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Customers PRIMARY KEY CLUSTERED,
    Name nvarchar(100) NOT NULL,
    Email varchar(100) NULL,
    CreatedOn datetime NOT NULL DEFAULT (getdate())
)
GO
CREATE TABLE dbo.Orders (
    OrderId int IDENTITY(1,1) NOT NULL,
    CustomerId int NOT NULL,
    OrderDate datetime NOT NULL,
    Total decimal(10,2) NOT NULL DEFAULT 0,
    CONSTRAINT PK_Orders PRIMARY KEY CLUSTERED (OrderId),
    CONSTRAINT FK_Orders_Customers FOREIGN KEY (CustomerId) REFERENCES dbo.Customers (CustomerId)
)
GO
CREATE NONCLUSTERED INDEX IX_Orders_CustomerId ON dbo.Orders (CustomerId)
GO
CREATE TABLE dbo.Products (
    ProductId int NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL,
    Price decimal(10,2) NULL
)
GO
CREATE TABLE dbo.AuditLog (
    AuditId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Message nvarchar(200) NULL
)
GO
INSERT INTO dbo.Customers (Name, Email, CreatedOn) VALUES (N'Ada Lovelace', 'ada@example.org', '2026-01-05 10:00:00')
INSERT INTO dbo.Customers (Name, Email, CreatedOn) VALUES (N'Alan Turing', 'alan@example.org', '2026-02-11 09:30:00')
INSERT INTO dbo.Orders (CustomerId, OrderDate, Total) VALUES (1, '2026-03-01', 120.50)
INSERT INTO dbo.Orders (CustomerId, OrderDate, Total) VALUES (2, '2026-03-02', 80.00)
INSERT INTO dbo.Products (ProductId, Name, Price) VALUES (1, N'Keyboard', 25.00)
GO
CREATE VIEW dbo.vCustomerOrders
AS
SELECT c.Name, o.OrderId, o.OrderDate, o.Total
FROM dbo.Customers c
INNER JOIN dbo.Orders o ON o.CustomerId = c.CustomerId
GO
CREATE VIEW dbo.vProductList
AS
SELECT ProductId, Name, Price FROM dbo.Products
GO
CREATE PROCEDURE dbo.GetCustomerOrders @CustomerId int
AS
SELECT Name, OrderId, OrderDate, Total
FROM dbo.vCustomerOrders
WHERE OrderId IN (SELECT OrderId FROM dbo.Orders WHERE CustomerId = @CustomerId)
GO
CREATE PROCEDURE dbo.AddOrder @CustomerId int, @Total decimal(10,2)
AS
INSERT INTO dbo.Orders (CustomerId, OrderDate, Total) VALUES (@CustomerId, getdate(), @Total)
GO
CREATE PROCEDURE dbo.ListProducts
AS
SELECT ProductId, Name, Price FROM dbo.Products ORDER BY Name
GO
CREATE PROCEDURE dbo.PurgeAudit
AS
DELETE FROM dbo.AuditLog
GO
CREATE PROCEDURE dbo.RefreshStock
AS
EXEC dbo.RestockProducts
GO
CREATE PROCEDURE dbo.RestockProducts
AS
EXEC dbo.RefreshStock
EXEC dbo.ReorderSupplies
GO
CREATE ASSEMBLY Model FROM 'Model/bin/Debug/net48/Model.dll' WITH PERMISSION_SET = SAFE
GO
WAITFOR DELAY '00:00:01'
GO
CREATE DATABASE CompareB ON (NAME = CompareData) LOG ON (NAME = CompareB_log)
GO
USE CompareB
GO
CREATE TABLE dbo.Customers (
    CustomerId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_Customers PRIMARY KEY CLUSTERED,
    Name nvarchar(150) NOT NULL,
    Email varchar(100) NULL,
    CreatedOn datetime NOT NULL DEFAULT (getdate()),
    Phone varchar(20) NULL
)
GO
CREATE TABLE dbo.Orders (
    OrderId int IDENTITY(1,1) NOT NULL,
    CustomerId int NOT NULL,
    OrderDate datetime NOT NULL,
    Total decimal(10,2) NOT NULL DEFAULT 0,
    CONSTRAINT PK_Orders PRIMARY KEY CLUSTERED (OrderId),
    CONSTRAINT FK_Orders_Customers FOREIGN KEY (CustomerId) REFERENCES dbo.Customers (CustomerId)
)
GO
CREATE TABLE dbo.Products (
    ProductId int NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL,
    Price decimal(12,2) NULL
)
GO
CREATE TABLE dbo.Suppliers (
    SupplierId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO
INSERT INTO dbo.Customers (Name, Email, CreatedOn, Phone) VALUES (N'Grace Hopper', 'grace@example.org', '2026-04-01 08:00:00', '555-0100')
INSERT INTO dbo.Suppliers (Name) VALUES (N'Acme Parts')
GO
CREATE VIEW dbo.vCustomerOrders
AS
SELECT c.Name, o.OrderId, o.OrderDate, o.Total
FROM dbo.Customers c
INNER JOIN dbo.Orders o ON o.CustomerId = c.CustomerId
GO
CREATE PROCEDURE dbo.GetCustomerOrders @CustomerId int
AS
SELECT Name, OrderId, OrderDate, Total
FROM dbo.vCustomerOrders
WHERE OrderId IN (SELECT OrderId FROM dbo.Orders WHERE CustomerId = @CustomerId)
GO
CREATE PROCEDURE dbo.AddOrder @CustomerId int, @Total decimal(10,2)
AS
INSERT INTO dbo.Orders (CustomerId, OrderDate, Total) VALUES (@CustomerId, getdate(), @Total)
GO
CREATE PROCEDURE dbo.ListProducts
AS
SELECT ProductId, Name, Price FROM dbo.Products WHERE Price > 0 ORDER BY Price DESC
GO
