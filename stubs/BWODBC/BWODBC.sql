-- Stands in for the accounting package's ODBC database (DSN=BWODBC) that frmMain reads: the tables and
-- columns its queries name, with a few quotes, sales orders with their 'O' lines, and invoices raised
-- against them whose 'I' lines carry the order key in FKEntity. Build: sqlite3 BWODBC.db < BWODBC.sql
CREATE TABLE ARCustomer (SKARCustomer INTEGER PRIMARY KEY, ID VARCHAR(20), Name VARCHAR(50));
CREATE TABLE OEQuote (SKOEQuote INTEGER PRIMARY KEY, QuoteNo VARCHAR(20), QuoteDate DATE, FKARCustomer INTEGER,
  Description VARCHAR(50), ShipTO_Name VARCHAR(50), ShipTO_Address1 VARCHAR(50), ShipTO_Address2 VARCHAR(50),
  ShipTO_City VARCHAR(30), ShipTO_State VARCHAR(2), ShipTo_ZipCode VARCHAR(10), Tax1_Amt DOUBLE, Tax2_Amt DOUBLE,
  Tax3_Amt DOUBLE, PONo VARCHAR(20), RequiredDate DATE, ActivationDate DATE, ShipVia VARCHAR(30), FOB VARCHAR(30),
  FKARTerms VARCHAR(10), IsTaxable CHAR(1), FKARSalesRep VARCHAR(10), NoteNo INTEGER, ConvertProbability INTEGER);
CREATE TABLE OESalesOrder (SKOESalesOrder INTEGER PRIMARY KEY, OrderNo VARCHAR(20), QuoteDate DATE, FKARCustomer INTEGER,
  Description VARCHAR(50), ShipTO_Name VARCHAR(50), ShipTO_Address1 VARCHAR(50), ShipTO_Address2 VARCHAR(50),
  ShipTO_City VARCHAR(30), ShipTO_State VARCHAR(2), ShipTo_ZipCode VARCHAR(10), Tax1_Amt DOUBLE, Tax2_Amt DOUBLE,
  Tax3_Amt DOUBLE, PONo VARCHAR(20), RequiredDate DATE, ActivationDate DATE, ShipVia VARCHAR(30), FOB VARCHAR(30),
  FKARTerms VARCHAR(10), IsTaxable CHAR(1), FKARSalesRep VARCHAR(10), NoteNo INTEGER, ConvertProbability INTEGER);
CREATE TABLE OEInvoice (SKOEInvoice INTEGER PRIMARY KEY, InvoiceNo VARCHAR(20), InvoiceDate DATE, FKOESalesOrder INTEGER,
  FKARCustomer INTEGER, Description VARCHAR(50), Tax1_Amt DOUBLE);
CREATE TABLE OELineItem (SKOELineItem INTEGER PRIMARY KEY, FKType CHAR(1), FKEntity INTEGER, Type INTEGER, ID VARCHAR(20),
  Description VARCHAR(50), LongDescription VARCHAR(100), OrderQty DOUBLE, UnitPrice DOUBLE, UnitDiscount DOUBLE,
  ExtendedPrice DOUBLE, FKARSalesAccount VARCHAR(20), IsTaxable CHAR(1), WarehouseNo VARCHAR(10));

INSERT INTO ARCustomer VALUES (1, 'C100', 'First Customer'), (2, 'C200', 'Second Customer');
INSERT INTO OEQuote VALUES
 (101, 'Q1001', '2019-09-02', 1, 'Office chairs', 'First Customer', '123 Main Street', '', 'Irvine', 'CA', '92615', 1.5, 0, 0,
  'PO-1', '2019-09-20', '2019-09-05', 'Ground', 'Origin', 'NET30', 'T', 'REP1', 0, 50),
 (102, 'Q1002', '2019-09-12', 2, 'Desks', 'Second Customer', '100 Pine Street', 'Suite 2', 'Seattle', 'WA', '98101', 0, 0, 0,
  'PO-2', '2019-09-30', '2019-09-15', 'Freight', 'Destination', 'NET30', 'T', 'REP2', 0, 75);
INSERT INTO OESalesOrder VALUES
 (201, 'S2001', '2019-09-03', 1, 'Office chairs', 'First Customer', '123 Main Street', '', 'Irvine', 'CA', '92615', 3.1, 0, 0,
  'PO-3', '2019-09-21', '2019-09-06', 'Ground', 'Origin', 'NET30', 'T', 'REP1', 0, 100),
 (202, 'S2002', '2019-09-14', 2, 'Desk lamps', 'Second Customer', '100 Pine Street', 'Suite 2', 'Seattle', 'WA', '98101', 0, 0, 0,
  'PO-4', '2019-10-01', '2019-09-16', 'Freight', 'Destination', 'NET30', 'T', 'REP2', 0, 100);
INSERT INTO OEInvoice VALUES (301, 'I3001', '2019-09-10', 201, 1, 'Office chairs', 3.1), (302, 'I3002', '2019-09-20', 202, 2, 'Desk lamps', 0);
INSERT INTO OELineItem VALUES
 (1001, 'O', 101, 6, 'CHAIR', 'Chair', 'Office chair, black', 2, 12.5, 0, 25, '4000', 'T', 'MAIN'),
 (1002, 'O', 101, 6, 'MAT', 'Chair mat', 'Chair mat, clear', 3, 4.25, 0, 12.75, '4000', 'T', 'MAIN'),
 (1003, 'O', 102, 6, 'DESK', 'Desk', 'Standing desk', 1, 300, 0, 300, '4000', 'T', 'MAIN'),
 (1004, 'O', 201, 6, 'CHAIR', 'Chair', 'Office chair, black', 4, 12.5, 0, 50, '4000', 'T', 'MAIN'),
 (1005, 'O', 201, 6, 'SETUP', 'Setup', 'Setup service', 1, 20, 0, 20, '4100', 'F', 'MAIN'),
 (1006, 'O', 202, 6, 'LAMP', 'Desk lamp', 'Desk lamp, LED', 5, 18, 0, 90, '4000', 'T', 'MAIN'),
 (1007, 'I', 301, 6, 'CHAIR', 'Chair', 'Office chair, black', 4, 12.5, 0, 50, '4000', 'T', 'MAIN'),
 (1008, 'I', 302, 6, 'LAMP', 'Desk lamp', 'Desk lamp, LED', 5, 18, 0, 90, '4000', 'T', 'MAIN');
