/*
 * Loads taxable sales quotes or sales orders for a date range over ODBC into a header grid, and
 * loads taxable quote line items into a line grid through the shared DataView m_dvSalesOrderLines.
 * For each ticked header row it can then ask AvaTax for a tax estimate, or write the row out as
 * comma-separated header, item and summary lines in one text file. Both actions read cells by the
 * column aliases the queries define, and both narrow the line rows by setting RowFilter on the
 * shared view, so the loaders must run first. SetupAvalaraClient must assign m_Client before a tax
 * run, and an error inside a row's try block goes to that row's Message cell without stopping the
 * loop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Avalara.AvaTax.RestClient;

namespace BusinessWorksBridge
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Fills gridSalesOrdersAndInvoices with taxable OEQuote headers dated from start to end,
        /// newest first, and reports the row count in lblTotals. The dates are inclusive at both
        /// ends because the query uses BETWEEN.
        /// </summary>
        private void LoadSalesQuotes(DateTime start,DateTime end)
        {
            // The ODBC date escape {d'...'} takes yyyy-MM-dd text, so 1 October 2019 becomes
            // 2019-10-01. The time of day is dropped, so a quote on the end date is still in
            // range.
            String startDate = start.ToString("yyyy-MM-dd");
            String endDate = end.ToString("yyyy-MM-dd");



            // Every alias here is looked up by name later (Include, Document Id, the ShipTO_
            // columns, Message, ReturnModel, Field0 to Field18), so renaming one breaks those
            // lookups. Include starts as a false bit, so every row starts unticked. Current
            // Taxable Total sums quantity times price over the quote's taxable 'O' lines, with
            // nulls counted as 0; lines of 2 × 10.50 and 3 × 4.00 give 33.00. Avalara Tax
            // Calculation starts at 0.00 until a tax run fills it.
            string query = @"
                         SELECT 
                         CAST(0 AS bit) AS Include
                        ,QuoteDate AS 'Date'
                        ,'Sales Quotes' AS Document
                        ,SKOEQuote AS 'Document Id'
                        ,Description
                        ,ShipTO_Name
                        ,ShipTO_Address1
                        ,ShipTO_Address2
                        ,ShipTO_City
                        ,ShipTO_State
                        ,ShipTo_ZipCode
                        ,ISNULL((SELECT SUM(ISNULL(OrderQty,0) * ISNULL(UnitPrice,0))  FROM OELineItem WHERE FKType = 'O' AND IsTaxable = 'T' AND FKEntity = OEQuote.SKOEQuote),0) AS 'Current Taxable Total'
						,Tax1_Amt + Tax2_Amt + Tax3_Amt AS 'Current Tax Calculation'
	                    ,0.00 AS 'Avalara Tax Calculation'
                        ,'' AS Message
                        ,'' AS ReturnModel

                     

                        -- FIELDS FOR FILE
                        ,'/'                        AS Field0  -- Process Indicator
                        ,'QTEHDR'                    AS Field1  -- LineIdentifier
                        ,(SELECT ID FROM ARCustomer WHERE SKARCustomer = FKARCustomer)  AS Field2 --CustomerID
                        ,'O'                        AS Field3  -- OrderStatus
                        ,QuoteNo                    AS Field4  -- QuoteNumber
                        ,'""' + Description + '""'  AS Field5  -- Description
                        ,PONo                       AS Field6  -- PurchaseOrderNumber
                        ,QuoteDate                  AS Field7  -- QuoteDate
                        ,QuoteDate                  AS Field8  -- OrderDate
                        ,RequiredDate               AS Field9  -- RequiredDate
                        ,ActivationDate             AS Field10 -- Release date
                        ,'""' + ShipVia +  '""'     AS Field11 -- Ship Via
                        ,FOB                        AS Field12 -- FOB
                        ,FKARTerms                  AS Field13 -- Terms
                        ,IsTaxable                  AS Field14 -- IsTaxable
                        ,FKARSalesRep               AS Field15 -- SalesRepresentative
                        ,NoteNo                     AS Field16 -- Note
                        ,ConvertProbability         AS Field17 -- ConvertProbability
                        ,''                         AS Field18 -- ReasonForHold


                        -- FIELDS FOR SUMMARY FILE
                        ,'/'                        AS Field0  -- Process Indicator
                        ,'QTESUM'                    AS Field1  -- LineIdentifier
                        ,''                         AS Field2  -- TAXID1
                        ,'O'                        AS Field3  -- TAXID2
                        ,QuoteNo                    AS Field4  -- TAXID3
                        ,'""' + Description + '""'  AS Field5  -- TaxAmount1
                        ,PONo                       AS Field6  -- TaxAmount2
                        ,QuoteDate                  AS Field7  -- TaxAmount3
                        ,QuoteDate                  AS Field8  -- MiscCharges
                        ,RequiredDate               AS Field9  -- Discount
                        ,ActivationDate             AS Field10 -- BillToName 
                        ,'""' + ShipVia +  '""'     AS Field11 -- BillToAddress
                        ,FOB                        AS Field12 -- BillToCity
                        ,FKARTerms                  AS Field13 -- BillToState
                        ,IsTaxable                  AS Field14 -- BillTozipe
                        ,FKARSalesRep               AS Field15 -- SalesRepresentative
                        ,NoteNo                     AS Field16 -- Note
                        ,ConvertProbability         AS Field17 -- ConvertProbability
                        ,''                         AS Field18 -- ReasonForHold

                        FROM OEQuote
                        WHERE OEQuote.IsTaxable = 'T' 
                        -- AND  OEQuote.Status
                         -- AND QuoteDate BETWEEN {d'2001-01-01'} AND {d'2019-10-01'}
                        AND QuoteDate BETWEEN {d'" + startDate + @"'} AND {d'" + endDate + @"'} 
                
                         ORDER BY Date DESC
                        ";


            // The connection string is whatever the user typed in txtDSN. The connection stays
            // open only for the fill.
            OdbcConnection oConn = new OdbcConnection();
            oConn.ConnectionString = txtDSN.Text;
            oConn.Open();

            DataTable dt = new DataTable();

            OdbcDataAdapter da = new OdbcDataAdapter(query, oConn);

            da.Fill(dt);

            oConn.Close();

            // Clearing DataSource first makes the grid drop its old binding before it binds the
            // new table and rebuilds band 0 from that table's columns.
            gridSalesOrdersAndInvoices.DataSource = null;
            gridSalesOrdersAndInvoices.DataSource = dt;
            gridSalesOrdersAndInvoices.DataBind();

            // Band 0 holds the query's columns. Indexing Columns by a name that the query no
            // longer returns throws, so these names must match the aliases above.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridSalesOrdersAndInvoices.DisplayLayout.Bands[0];
            band.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            band.Columns["Message"].CellAppearance.BackColor = Color.LightGray;
            band.Columns["Avalara Tax Calculation"].CellAppearance.BackColor = Color.LightBlue;
            // ReturnModel is filled by the tax run for each row but kept out of view.
            band.Columns["ReturnModel"].Hidden = true;



            // The count covers every loaded row, ticked or not.
            lblTotals.Text = gridSalesOrdersAndInvoices.Rows.Count.ToString() + " row(s).";



        }
        /// <summary>
        /// Loads the line items of taxable quotes in the same date range into m_dvSalesOrderLines
        /// and binds gridSalesOrdersAndInvoiceLines to that view. Only lines with Type 6 and FKType
        /// 'O' are kept, and no ORDER BY is given.
        /// </summary>
        private void LoadSalesQuoteDetail(DateTime start, DateTime end)
        {
            // Same yyyy-MM-dd conversion as in LoadSalesQuotes, for the ODBC date escape.
            String startDate = start.ToString("yyyy-MM-dd");
            String endDate = end.ToString("yyyy-MM-dd");



            // Document Id repeats SKOEQuote so the line rows can be matched to a header row by
            // RowFilter. Document Line Id is the key the tax run sends as the line number and then
            // matches against the returned lines. Field0 to Field13 give the columns of an item
            // line in the output file.
            string query = @"
                        SELECT QuoteDate AS 'Date'
                        ,'Sales Quote Line' AS Document
                        ,SKOEQuote AS 'Document Id'
                        ,SKOELineItem  AS 'Document Line Id'
                   		,OELineItem.Description AS 'Item Description'
                        ,OELineItem.OrderQty
                        ,OELineItem.UnitPrice
                        ,OELineItem.IsTaxable
					    ,0.00 AS 'Avalara Tax Calculation'
                        ,'' AS Message

                        -- FIELDS FOR FILE
                        ,'/'                            AS Field0  -- Process Indicator
                        ,'QTELI'                         AS Field1  -- LineIdentifier
                        ,OELineItem.Type                AS Field2  -- Type
                        ,OELineItem.ID                  AS Field3  -- PartID
                        ,''                             AS Field4  -- Description2
                        ,''                             AS Field5  -- Description3
                        ,OELineItem.OrderQty            AS Field6  -- OrderQty
                        ,OELineItem.UnitPrice           AS Field7  -- UnitPrice
                        ,OELineItem.UnitDiscount        AS Field8  -- DiscountAmount
                        ,OELineItem.ExtendedPrice       AS Field9  -- ExtendedPrice
                        ,OELineItem.FKARSalesAccount    AS Field10 -- SalesAccount
                        ,OELineItem.IsTaxable           AS Field11 -- IsTaxable
                        ,OELineItem.WarehouseNo         AS Field12 -- WarehouseID
                        ,'""' + OELineItem.LongDescription + '""'     AS Field13 -- LongDescription


                        FROM OEQuote
                        JOIN OELineItem ON OELineItem.FKEntity = OEQuote.SKOEQuote
                        WHERE 
						OEQuote.IsTaxable = 'T' AND OELineItem.Type = 6 
						AND OELineItem.FKType = 'O'  
                         AND QuoteDate BETWEEN {d'" + startDate + @"'} AND {d'" + endDate + @"'} 
                      
                        ";

            OdbcConnection oConnSQL = new OdbcConnection();
            oConnSQL.ConnectionString = txtDSN.Text;
            oConnSQL.Open();

            DataTable dt = new DataTable();

            OdbcDataAdapter da = new OdbcDataAdapter(query, oConnSQL);

            da.Fill(dt);
            // The table is named before the view takes it. The view, not the table, is what the
            // grid and the other methods use.
            dt.TableName = "OELineItem";

            // The grid is bound to this view, so a RowFilter set on it later narrows both the rows
            // the grid shows and the rows ToTable copies.
            m_dvSalesOrderLines.Table = dt;

            oConnSQL.Close();

            // Binding to the view instead of the table lets a RowFilter set elsewhere narrow the
            // line grid without reloading it.
            gridSalesOrdersAndInvoiceLines.DataSource = null;
            gridSalesOrdersAndInvoiceLines.DataSource = m_dvSalesOrderLines;
            gridSalesOrdersAndInvoiceLines.DataBind();
            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridSalesOrdersAndInvoiceLines.DisplayLayout.Bands[0];
            band.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            band.Columns["Message"].CellAppearance.BackColor = Color.LightGray;
            band.Columns["Avalara Tax Calculation"].CellAppearance.BackColor = Color.LightBlue;


        }
        /// <summary>
        /// Same shape as LoadSalesQuotes, but it reads taxable OESalesOrder headers into the same
        /// header grid. Document Id is SKOESalesOrder, the number comes from OrderNo, and the line
        /// identifier is SOHDR.
        /// </summary>
        private void LoadSalesOrdersAndInvoices(DateTime start, DateTime end)
        {
            String startDate = start.ToString("yyyy-MM-dd");
            String endDate = end.ToString("yyyy-MM-dd");



            // The aliases must match the quote query's aliases, because the tax run and the file
            // writer read both kinds of header through the same column names.
            string query = @"
                         SELECT 
                         CAST(0 AS bit) AS Include
                        ,QuoteDate AS 'Date'
                        ,'Sales Order' AS Document
                        ,SKOESalesOrder AS 'Document Id'
                        ,Description
                        ,ShipTO_Name
                        ,ShipTO_Address1
                        ,ShipTO_Address2
                        ,ShipTO_City
                        ,ShipTO_State
                        ,ShipTo_ZipCode
                        ,ISNULL((SELECT SUM(ISNULL(OrderQty,0) * ISNULL(UnitPrice,0))  FROM OELineItem WHERE FKType = 'O' AND IsTaxable = 'T' AND FKEntity = OESalesOrder.SKOESalesOrder),0) AS 'Current Taxable Total'
						,Tax1_Amt + Tax2_Amt + Tax3_Amt AS 'Current Tax Calculation'
	                    ,0.00 AS 'Avalara Tax Calculation'
                        ,'' AS Message
                        ,'' AS ReturnModel

                     

                        -- FIELDS FOR FILE
                        ,'/'                        AS Field0  -- Process Indicator
                        ,'SOHDR'                    AS Field1  -- LineIdentifier
                        ,(SELECT ID FROM ARCustomer WHERE SKARCustomer = FKARCustomer)  AS Field2 --CustomerID
                        ,'O'                        AS Field3  -- OrderStatus
                        ,OrderNo                    AS Field4  -- QuoteNumber
                        ,'""' + Description + '""'  AS Field5  -- Description
                        ,PONo                       AS Field6  -- PurchaseOrderNumber
                        ,QuoteDate                  AS Field7  -- QuoteDate
                        ,QuoteDate                  AS Field8  -- OrderDate
                        ,RequiredDate               AS Field9  -- RequiredDate
                        ,ActivationDate             AS Field10 -- Release date
                        ,'""' + ShipVia +  '""'     AS Field11 -- Ship Via
                        ,FOB                        AS Field12 -- FOB
                        ,FKARTerms                  AS Field13 -- Terms
                        ,IsTaxable                  AS Field14 -- IsTaxable
                        ,FKARSalesRep               AS Field15 -- SalesRepresentative
                        ,NoteNo                     AS Field16 -- Note
                        ,ConvertProbability         AS Field17 -- ConvertProbability
                        ,''                         AS Field18 -- ReasonForHold


                        -- FIELDS FOR SUMMARY FILE
                        ,'/'                        AS Field0  -- Process Indicator
                        ,'SOHDR'                    AS Field1  -- LineIdentifier
                        ,''                         AS Field2  -- TAXID1
                        ,'O'                        AS Field3  -- TAXID2
                        ,OrderNo                    AS Field4  -- TAXID3
                        ,'""' + Description + '""'  AS Field5  -- TaxAmount1
                        ,PONo                       AS Field6  -- TaxAmount2
                        ,QuoteDate                  AS Field7  -- TaxAmount3
                        ,QuoteDate                  AS Field8  -- MiscCharges
                        ,RequiredDate               AS Field9  -- Discount
                        ,ActivationDate             AS Field10 -- BillToName 
                        ,'""' + ShipVia +  '""'     AS Field11 -- BillToAddress
                        ,FOB                        AS Field12 -- BillToCity
                        ,FKARTerms                  AS Field13 -- BillToState
                        ,IsTaxable                  AS Field14 -- BillTozipe
                        ,FKARSalesRep               AS Field15 -- SalesRepresentative
                        ,NoteNo                     AS Field16 -- Note
                        ,ConvertProbability         AS Field17 -- ConvertProbability
                        ,''                         AS Field18 -- ReasonForHold

                        FROM OESalesOrder
                        WHERE IsTaxable = 'T' 
                         -- AND QuoteDate BETWEEN {d'2001-01-01'} AND {d'2019-10-01'}
                        AND QuoteDate BETWEEN {d'" + startDate + @"'} AND {d'" + endDate + @"'} 
                         ORDER BY Date DESC
                        ";


            // Opened only for the fill, with the same DSN text as the other loaders.
            OdbcConnection oConn = new OdbcConnection();
            oConn.ConnectionString = txtDSN.Text;
            oConn.Open();

            DataTable dt = new DataTable();

            OdbcDataAdapter da = new OdbcDataAdapter(query, oConn);

            da.Fill(dt);

            oConn.Close();

            // Resetting DataSource clears the previous binding, for example the quote list, before
            // this table is bound.
            gridSalesOrdersAndInvoices.DataSource = null;
            gridSalesOrdersAndInvoices.DataSource = dt;
            gridSalesOrdersAndInvoices.DataBind();

            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridSalesOrdersAndInvoices.DisplayLayout.Bands[0];
            band.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            band.Columns["Message"].CellAppearance.BackColor = Color.LightGray;
            band.Columns["Avalara Tax Calculation"].CellAppearance.BackColor = Color.LightBlue;
            // Hidden for the same reason as in LoadSalesQuotes.
            band.Columns["ReturnModel"].Hidden = true;



            // Counts the rows just loaded, ticked or not.
            lblTotals.Text = gridSalesOrdersAndInvoices.Rows.Count.ToString() + " row(s).";


           
        }



        /// <summary>
        /// Brings the configuration tab to the front.
        /// </summary>
        private void btnConfigruation_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = pageConfigurtion.Tab;

           
        }



        /// <summary>
        /// Creates the AvaTax client in the sandbox environment, stores it in m_Client for the tax
        /// run, and pings the service. The status label changes only when the ping reports that the
        /// client is authenticated. On any other result the label is left as it was.
        /// </summary>
        private void SetupAvalaraClient()
        {
            // The first two arguments name the application and its version to the service, and the
            // machine name identifies the caller.
            m_Client = new AvaTaxClient("BRIDERA", "1.0", Environment.MachineName, AvaTaxEnvironment.Sandbox)
            .WithSecurity("<ACCOUNT_ID>", "<LICENSE_KEY>");

            
            
                // Ping sends a request to the service with the credentials set by WithSecurity.
                PingResultModel pingResult = m_Client.Ping();
                if (pingResult.authenticated.Value)
                {
                    lblAvalaraStatus.Text = "Client Connected to Avalara Sucessfully";
                    Console.WriteLine("Success!");
                }
           

        }
        /// <summary>
        /// For each ticked header row, sends that document's taxable lines to AvaTax as a sales
        /// order. It writes the total tax and the returned model onto the header row and each
        /// line's tax onto the matching row of the line grid. A failure is shown on that row's
        /// Message cell, and the loop goes on with the next row.
        /// </summary>
        private void RunAvalaraTaxComputaionForSelectedRows()
        {
            string documentId = "";
            string addr1 = "";
            string addr2 = "";
            string addr3 = "";
            string city = "";
            string state = "";
            string postal = "";
            string country = "";
            bool include = false;

            // Maximum is the total number of rows, ticked or not, because the bar moves once for
            // each row the loop visits.
            ultraProgressBar1.Minimum = 0;
            ultraProgressBar1.Maximum = gridSalesOrdersAndInvoices.Rows.Count;
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Visible = true;



            // GridRowType.DataRow limits the loop to data rows, so group-by or other non-data rows
            // are skipped.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow currentRow in gridSalesOrdersAndInvoices.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
            {
                try
                {
                    // Convert.ToBoolean takes the bit from the query or the value the user set in
                    // the checkbox.
                    include = Convert.ToBoolean(currentRow.Cells["Include"].Value);

                    if (include)
                    {
                        documentId = currentRow.Cells["Document Id"].Value.ToString();

                        // Document Id is numeric, so the filter compares numbers, for example
                        // [Document Id] = 1052. The view then holds only that document's lines.
                        m_dvSalesOrderLines.RowFilter = "[Document Id] = " + documentId;


                        // A null address cell gives an empty string through ToString, because
                        // DBNull turns into empty text.
                        addr1 = currentRow.Cells["ShipTO_Address1"].Value.ToString();
                        addr2 = currentRow.Cells["ShipTO_Address2"].Value.ToString();
                        // The third address line is always left empty, and the country is always
                        // US.
                        addr3 = null;
                        city = currentRow.Cells["ShipTO_City"].Value.ToString();
                        state = currentRow.Cells["ShipTO_State"].Value.ToString();
                        postal = currentRow.Cells["ShipTO_ZipCode"].Value.ToString();
                        country = "US";
                        // SingleLocation sends one address that serves as both origin and
                        // destination for every line.
                        TransactionBuilder t = new TransactionBuilder(m_Client, "BRIDERA", DocumentType.SalesOrder, "ABC")
                         .WithAddress(TransactionAddressType.SingleLocation, addr1, addr2, addr3, city, state, postal, country);

                        // ToTable copies only the rows that pass the RowFilter set above, so the
                        // loop below sees just this document's lines.
                        DataTable dataTable = m_dvSalesOrderLines.ToTable();

                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            DataRow dataRow = dataTable.Rows[i];

                            // Lines that are not marked taxable are left out of the request, so
                            // they get no tax from the service.
                            if (dataRow["IsTaxable"].ToString() == "T")
                            {
                                // The amount is UnitPrice × OrderQty, so 2 × 10.50 gives 21.00
                                // with quantity 2. Document Line Id is passed as the line number
                                // so the returned lines can be matched back to the grid rows.
                                t.WithLine(Convert.ToDecimal(dataRow["UnitPrice"]) * Convert.ToDecimal(dataRow["OrderQty"]), Convert.ToDecimal(dataRow["OrderQty"]), "P0000000", null, null, null, dataRow["Document Line Id"].ToString());
                            }
                        }


                        // Create sends the transaction to the service. A service error surfaces as
                        // AvaTaxError and is caught below.
                        TransactionModel transaction = t.Create();







                        //set the total for the sales order
                        currentRow.Cells["Avalara Tax Calculation"].Value = transaction.totalTax;
                        // The hidden ReturnModel cell keeps the text form of the whole returned
                        // transaction.
                        currentRow.Cells["ReturnModel"].Value = transaction.ToString();

                        //go through sales order lines and find  a match on the key column, and update it with its matching tax
                        for (int i = 0; i < transaction.lines.Count; i++)
                        {
                            // Each returned line is checked against every row of the line grid.
                            // The match is on text, so the Document Line Id value and the returned
                            // lineNumber must give the same string.
                            for (int x = 0; x < gridSalesOrdersAndInvoiceLines.Rows.Count; x++)
                            {

                                if (gridSalesOrdersAndInvoiceLines.Rows[x].Cells["Document Line Id"].Value.ToString() == transaction.lines[i].lineNumber.ToString())
                                {
                                    gridSalesOrdersAndInvoiceLines.Rows[x].Cells["Avalara Tax Calculation"].Value = transaction.lines[i].tax;
                                }
                            }
                        }

                        // Written only after the total, the ReturnModel and the line taxes have
                        // all been set.
                        currentRow.Cells["Message"].Value = "Sales Order proposal generated. (temporary)";

                        gridSalesOrdersAndInvoices.Refresh();

                    }


                }
                catch (AvaTaxError ae)
                {

                    // AvaTaxError must be caught before Exception, because C# rejects a catch for
                    // a derived type placed after a catch for its base type. ae.error holds the
                    // service's error details.
                    currentRow.Cells["Message"].Value = ae.error.ToString();

                }
                catch (Exception ee)
                {
                    // Any other failure, such as a missing column or a failed conversion, puts the
                    // full exception text on the row.
                    currentRow.Cells["Message"].Value = ee.ToString();
                }
                // The bar moves outside the try, so each row advances it, including rows that are
                // skipped or that fail.
                ultraProgressBar1.Value += 1;
                ultraProgressBar1.Refresh();


            }




            // The message is shown whether or not any row was ticked or any row failed.
            MessageBox.Show("Tax Calculation Complete.", "Notification");
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Visible = false;
        }

        /// <summary>
        /// Calls the computation directly. Nothing is awaited, so it runs on the UI thread until it
        /// finishes.
        /// </summary>
        private async void btnRunAvalaraTaxComputation_Click(object sender, EventArgs e)
        {
            RunAvalaraTaxComputaionForSelectedRows();
        }

        /// <summary>
        /// Writes each ticked header row as one block in a single text file: a header line, one
        /// line per filtered item row, then a summary line. When done it opens the file if the file
        /// exists.
        /// </summary>
        private  void RunBWGAccess_SalesQuote_FileCreationForSelectedRows()
        {
            
            // The name is made once for each run, so every ticked document in the run is appended
            // to the same file.
            var newFileName = "SalesOrder" + Guid.NewGuid().ToString() + ".txt";
            string result = "";
            string documentId = "";
            bool include = false;
            string headerLine="";
            string itemLine="";
            string summaryLine = "";
            int documentCount = 0;

            ultraProgressBar1.Minimum = 0;
            ultraProgressBar1.Maximum = gridSalesOrdersAndInvoices.Rows.Count;
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Visible = true;


            // The loop visits only data rows, the same way as in the tax run.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow currentRow in gridSalesOrdersAndInvoices.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
            {
                try
                {
                    // Clears the previous row's text so that nothing from it is written again.
                    result = "";
                    include = Convert.ToBoolean(currentRow.Cells["Include"].Value);

                    if (include)
                    {


                        //Filter Row Item Lines
                        documentId = currentRow.Cells["Document Id"].Value.ToString();

                        // The item loop below walks the line grid, which is bound to this view, so
                        // the filter is what limits the item lines to this document.
                        m_dvSalesOrderLines.RowFilter = "[Document Id] = " + documentId;

                        // Field0 and Field1 are joined with no comma between them, so the header
                        // starts as /QTEHDR or /SOHDR, and each later field is preceded by a
                        // comma.
                        headerLine = currentRow.Cells["Field0"].Value.ToString();
                        headerLine += currentRow.Cells["Field1"].Value.ToString();


                        headerLine += "," + currentRow.Cells["Field2"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field3"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field4"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field5"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field6"].Value.ToString();
                        // Field7 to Field10 are dates written as MM/dd/yyyy, so 1 October 2019
                        // becomes 10/01/2019. A null date throws, and the catch below puts the
                        // exception text on the row.
                        headerLine += "," + Convert.ToDateTime(currentRow.Cells["Field7"].Value).ToString("MM/dd/yyyy");
                        headerLine += "," + Convert.ToDateTime(currentRow.Cells["Field8"].Value).ToString("MM/dd/yyyy");
                        headerLine += "," + Convert.ToDateTime(currentRow.Cells["Field9"].Value).ToString("MM/dd/yyyy");
                        headerLine += "," + Convert.ToDateTime(currentRow.Cells["Field10"].Value).ToString("MM/dd/yyyy");
                        headerLine += "," + currentRow.Cells["Field11"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field12"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field13"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field14"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field15"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field16"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field17"].Value.ToString();
                        headerLine += "," + currentRow.Cells["Field18"].Value.ToString();




                        // The summary prefix is fixed as /QTESUM for both quotes and orders,
                        // whatever the header's Field0 and Field1 hold.
                        summaryLine = "/";

                        summaryLine += "QTESUM";

                        // The summary line reads the header's own Field2 to Field17 cells and has
                        // no Field18.
                        summaryLine += "," + currentRow.Cells["Field2"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field3"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field4"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field5"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field6"].Value.ToString();
                        summaryLine += "," + Convert.ToDateTime(currentRow.Cells["Field7"].Value).ToString("MM/dd/yyyy");
                        summaryLine += "," + Convert.ToDateTime(currentRow.Cells["Field8"].Value).ToString("MM/dd/yyyy");
                        summaryLine += "," + Convert.ToDateTime(currentRow.Cells["Field9"].Value).ToString("MM/dd/yyyy");
                        summaryLine += "," + Convert.ToDateTime(currentRow.Cells["Field10"].Value).ToString("MM/dd/yyyy");
                        summaryLine += "," + currentRow.Cells["Field11"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field12"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field13"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field14"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field15"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field16"].Value.ToString();
                        summaryLine += "," + currentRow.Cells["Field17"].Value.ToString();

                        // The first document starts at the top of the file. Each later document is
                        // preceded by a line break so it begins on a new line.
                        if (documentCount == 0)
                            {
                            result = headerLine;
                            }
                           else
                            {
                            result =  Environment.NewLine + headerLine;
                            }



                        //Go Through Line Items
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow currentRowLine in this.gridSalesOrdersAndInvoiceLines.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                        {

                            // Each item line starts with a line break, so it follows the header or
                            // the previous item on its own line.
                            itemLine = Environment.NewLine;
                            itemLine += currentRowLine.Cells["Field0"].Value.ToString();
                            itemLine += currentRowLine.Cells["Field1"].Value.ToString();

                        itemLine += "," + currentRowLine.Cells["Field2"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field3"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field4"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field5"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field6"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field7"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field8"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field9"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field10"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field11"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field12"].Value.ToString();
                        itemLine += "," + currentRowLine.Cells["Field13"].Value.ToString();


                        // The item lines build up in result after the header, in the order the
                        // line grid holds them.
                        result += itemLine;

                        }

                        // The summary line goes on its own line after the last item, which closes
                        // the document's block.
                        result += Environment.NewLine;
                        result += summaryLine;

                        // Windows accepts '/' as a path separator, so the directory text and the
                        // file name are joined with it. result, the write's error text or empty, is
                        // shown on the row and cleared again at the top of the next row.
                        result = AppendToResultsFile(txtBWGAccessTempDirectory.Text + "/" + newFileName, result);
                        currentRow.Cells["Message"].Value = result;
                        // documentCount counts the documents written, so only the first
                        // starts without a line break.
                        documentCount = documentCount + 1;
                    }


                }
                catch (AvaTaxError ae)
                {

                    currentRow.Cells["Message"].Value = ae.error.ToString();

                }
                catch (Exception ee)
                {
                    currentRow.Cells["Message"].Value = ee.ToString();
                }
                // The bar moves once for each row visited, whether the row was written, skipped or
                // failed.
                ultraProgressBar1.Value += 1;
                ultraProgressBar1.Refresh();


            }


            // Shown once the loop ends, even if some rows failed or none were ticked.
            MessageBox.Show("File generation Complete.", "Notification");
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Visible = false;

           


                //Launch File, which exists only if at least one row was written
            if (File.Exists(txtBWGAccessTempDirectory.Text + "/" + newFileName))
            {
                // Process.Start with a file path opens the file in the program that Windows
                // associates with .txt files.
                System.Diagnostics.Process.Start(txtBWGAccessTempDirectory.Text + "/" + newFileName);
            }
        }

    }
}
