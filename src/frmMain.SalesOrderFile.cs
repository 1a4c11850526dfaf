/*
 * Builds a comma-separated text file from the sales orders checked in a grid, and also holds a few
 * AvaTax client calls and small grid and menu handlers.
 * RunBWGAccess_SalesOrder_FileCreationForSelectedRows walks each data row of
 * gridSalesOrdersAndInvoices. For each checked order it sets the m_dvSalesOrderLines filter,
 * builds a header record, one record per data row of gridSalesOrdersAndInvoiceLines and a summary
 * record, then appends them through AppendToResultsFile to one file named for the run. Each row's
 * outcome lands in its Message cell, and the file is started at the end. The AvaTax methods share
 * m_Client and report failures into txtAvalaraResponse instead of throwing.
 */
using Avalara.AvaTax.RestClient;
using Infragistics.Win.UltraWinGrid;
using NUnit.Framework;
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;

namespace BusinessWorksBridge
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs entirely on the UI thread. Every checked order in one run is appended to the same
        /// file, and any error for a row is kept on that row only.
        /// </summary>
        private void RunBWGAccess_SalesOrder_FileCreationForSelectedRows()
        {
            // A new GUID per run gives each run its own file, so a run never appends to the output
            // of an earlier one.
            string strFileName = "SalesOrder" + Guid.NewGuid().ToString() + ".txt";
            string strDocument = "";
            string strResult = "";
            string strDocumentID = "";
            bool boolIncludeSalesOrder = false;

            string newLine = "";
            string newLineLine = "";
            string newLineSum = "";

            int index = 0;

            #region Progress Bar
            // setup our loading bar
            ultraProgressBar1.Minimum = 0;
            // The maximum is the full row count because the bar advances once per enumerated row,
            // whether that row is checked or not.
            ultraProgressBar1.Maximum = gridSalesOrdersAndInvoices.Rows.Count;
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Visible = true;
            #endregion // Progress Bar

            // Header
            foreach (UltraGridRow row in gridSalesOrdersAndInvoices.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
            {
                // The try is per row, so a failure on one order is written to that row's Message
                // cell and the loop goes on to the next order.
                try
                {
                    strDocument = "";

                    // Unchecked rows are skipped without touching their Message cell, so an old
                    // message stays visible.
                    boolIncludeSalesOrder = Convert.ToBoolean(row.Cells["Include"].Value);
                    if (boolIncludeSalesOrder)
                    {
                        strDocumentID = row.Cells["Document Id"].Value.ToString();

                        // The id is not quoted, so the filter compares it as a number. For
                        // example, Document Id 1045 gives the filter "[Document Id] = 1045".
                        m_dvSalesOrderLines.RowFilter = "[Document Id] = " + strDocumentID;

                        // Field0 and Field1 are joined with no comma between them. Field2 through
                        // Field18 follow, each after a comma.
                        newLine = row.Cells["Field0"].Value.ToString();
                        newLine += row.Cells["Field1"].Value.ToString();
                        newLine += "," + row.Cells["Field2"].Value.ToString();
                        newLine += "," + row.Cells["Field3"].Value.ToString();
                        newLine += "," + row.Cells["Field4"].Value.ToString();
                        newLine += "," + row.Cells["Field5"].Value.ToString();
                        newLine += "," + row.Cells["Field6"].Value.ToString();
                        // A date cell that cannot convert throws here before anything is appended,
                        // so that order gets the exception text and no record in the file. The
                        // slashes in the format become the current culture's date separator.
                        newLine += "," + Convert.ToDateTime(row.Cells["Field7"].Value).ToString("MM/dd/yyyy");
                        newLine += "," + Convert.ToDateTime(row.Cells["Field8"].Value).ToString("MM/dd/yyyy");
                        newLine += "," + Convert.ToDateTime(row.Cells["Field9"].Value).ToString("MM/dd/yyyy");
                        newLine += "," + Convert.ToDateTime(row.Cells["Field10"].Value).ToString("MM/dd/yyyy");
                        newLine += "," + row.Cells["Field11"].Value.ToString();
                        newLine += "," + row.Cells["Field12"].Value.ToString();
                        newLine += "," + row.Cells["Field13"].Value.ToString();
                        newLine += "," + row.Cells["Field14"].Value.ToString();
                        newLine += "," + row.Cells["Field15"].Value.ToString();
                        newLine += "," + row.Cells["Field16"].Value.ToString();
                        newLine += "," + row.Cells["Field17"].Value.ToString();
                        newLine += "," + row.Cells["Field18"].Value.ToString();

                        // The summary record starts with the literal "/SOSUM" where the header has
                        // Field0 and Field1. It repeats Field2 through Field17, which is one field
                        // fewer than the header because Field18 is left out.
                        newLineSum = "/";
                        newLineSum += "SOSUM";
                        newLineSum += "," + row.Cells["Field2"].Value.ToString();
                        newLineSum += "," + row.Cells["Field3"].Value.ToString();
                        newLineSum += "," + row.Cells["Field4"].Value.ToString();
                        newLineSum += "," + row.Cells["Field5"].Value.ToString();
                        newLineSum += "," + row.Cells["Field6"].Value.ToString();
                        newLineSum += "," + Convert.ToDateTime(row.Cells["Field7"].Value).ToString("MM/dd/yyyy");
                        newLineSum += "," + Convert.ToDateTime(row.Cells["Field8"].Value).ToString("MM/dd/yyyy");
                        newLineSum += "," + Convert.ToDateTime(row.Cells["Field9"].Value).ToString("MM/dd/yyyy");
                        newLineSum += "," + Convert.ToDateTime(row.Cells["Field10"].Value).ToString("MM/dd/yyyy");
                        newLineSum += "," + row.Cells["Field11"].Value.ToString();
                        newLineSum += "," + row.Cells["Field12"].Value.ToString();
                        newLineSum += "," + row.Cells["Field13"].Value.ToString();
                        newLineSum += "," + row.Cells["Field14"].Value.ToString();
                        newLineSum += "," + row.Cells["Field15"].Value.ToString();
                        newLineSum += "," + row.Cells["Field16"].Value.ToString();
                        newLineSum += "," + row.Cells["Field17"].Value.ToString();


                        // index counts the orders already written, so the leading newline is
                        // left off only for the first of them.
                        if (index == 0)
                        {
                            strDocument = newLine;
                        }
                        else
                        {
                            strDocument = Environment.NewLine + newLine;
                        }


                        // Lines
                        foreach (UltraGridRow siRow in gridSalesOrdersAndInvoiceLines.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                        {
                            // Each line record begins with a newline so it sits under the header.
                            // Its fields are written as raw cell text, with no date formatting.
                            newLineLine = Environment.NewLine;
                            newLineLine += siRow.Cells["Field0"].Value.ToString();
                            newLineLine += siRow.Cells["Field1"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field2"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field3"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field4"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field5"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field6"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field7"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field8"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field9"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field10"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field11"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field12"].Value.ToString();
                            newLineLine += "," + siRow.Cells["Field13"].Value.ToString();

                            strDocument += newLineLine;
                        }


                        strDocument += Environment.NewLine;
                        strDocument += newLineSum;

                        // AppendToResultsFile returns the error text instead of throwing, so a
                        // failed write never reaches the catch blocks below and is shown here.
                        strResult = AppendToResultsFile(txtBWGAccessTempDirectory.Text + "/" + strFileName, strDocument);
                        // On success the result is an empty string, which clears any earlier
                        // message on the row.
                        row.Cells["Message"].Value = strResult;
                        // The count goes up even when the append returned an error, so a later
                        // order still gets its leading newline.
                        index += 1;
                    }
                }
                catch (AvaTaxError ex)
                {
                    row.Cells["Message"].Value = ex.error.ToString();
                }
                catch (Exception ex)
                {
                    // The full exception text, including the stack trace, is shown in the row.
                    row.Cells["Message"].Value = ex.ToString();
                }

                // increment the progress bar so the users can see that something
                // is happening
                ultraProgressBar1.Value += 1;
                // The repaint is forced because the loop never yields to the message loop, so the
                // bar would not redraw otherwise.
                ultraProgressBar1.Refresh();
            }

            // The message appears even when no row was checked or every row failed. The bar stays
            // visible until it is dismissed.
            MessageBox.Show("File generation Complete.", "Notification");


            // Progress Bar
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Visible = false;

            // The file exists only if at least one append succeeded, so nothing is started when
            // every row was skipped or failed.
            if (File.Exists(txtBWGAccessTempDirectory.Text + "/" + strFileName))
            {
                System.Diagnostics.Process.Start(txtBWGAccessTempDirectory.Text + "/" + strFileName);
            }
        }
        /// <summary>
        /// Opens the file in append mode, creating it if it is missing. It returns an empty string
        /// on success or the exception text on failure, and the caller stores either one in the
        /// row.
        /// </summary>
        private string AppendToResultsFile(string file_name, string value)
        {
            try
            {
                System.IO.StreamWriter outFile;

                outFile = new System.IO.StreamWriter(file_name, true);
                outFile.Write(value);
                outFile.Close();

                return "";
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Fetches tax rates for an address through m_Client. If the call throws, the error text
        /// goes to txtAvalaraResponse and the new empty model is returned. If the call returns
        /// null, the NUnit assertion throws AssertionException, the general catch shows it, and the
        /// null is what comes back.
        /// </summary>
        private async Task<TaxRateModel> GetAvalaraTaxCalcByAddressTransactionAsync(
            string address1,
            string address2,
            string address3,
            string city,
            string state,
            string zip,
            string country)
        {
            TaxRateModel tr = new TaxRateModel();

            try
            {
                tr = await m_Client.TaxRatesByAddressAsync(
                    address1,
                    address2,
                    address3,
                    city,
                    state,
                    zip,
                    country);
                NUnit.Framework.Assert.NotNull(tr);

                return tr;
            }
            catch (AvaTaxError ex)
            {
                txtAvalaraResponse.Text = ex.ToString();

                return tr;
            }
            catch (Exception ex)
            {
                txtAvalaraResponse.Text = ex.ToString();

                return tr;
            }
        }
        /// <summary>
        /// Builds a SalesOrder transaction for the given address with fixed company and customer
        /// codes and two lines of 10.0, sends it with Create, and then does the same rate lookup as
        /// GetAvalaraTaxCalcByAddressTransactionAsync, with the same failure handling.
        /// </summary>
        private async Task<TaxRateModel> GetAvalaraSalesOrder(
            string address1,
            string address2,
            string address3,
            string city,
            string state,
            string zip,
            string country)
        {
            TaxRateModel tr = new TaxRateModel();

            try
            {
                TransactionBuilder transaction = new TransactionBuilder(
                    m_Client,
                    "BRIDERA",
                    DocumentType.SalesOrder,
                    "ABC")
                    .WithAddress(TransactionAddressType.SingleLocation, address1, address2, address3, city, state, zip, country);

                // The loop passes i as the second argument of WithLine, so the two lines get 0 and
                // 1.
                for (int i = 0; i < 2; i++)
                {
                    transaction.WithLine(
                        10.0M,
                        i,
                        "P0000000", null, null,null, null);
                }

                var result = transaction.Create();

                // This shows the builder's text, not the result of Create. The rate lookup that
                // follows then runs.
                txtAvalaraResponse.Text = transaction.ToString();



                tr = await m_Client.TaxRatesByAddressAsync(
                    address1,
                    address2,
                    address3,
                    city,
                    state,
                    zip,
                    country);
                NUnit.Framework.Assert.NotNull(tr);

                return tr;
            }
            catch (AvaTaxError ex)
            {
                txtAvalaraResponse.Text = ex.ToString();

                return tr;
            }
            catch (Exception ex)
            {
                txtAvalaraResponse.Text = ex.ToString();

                return tr;
            }
        }
        /// <summary>
        /// Creates a SalesInvoice at a fixed address with one line whose amount is taken from
        /// txtAmount. Text that is not a number makes Convert.ToDecimal throw FormatException,
        /// which the general catch shows in the response box.
        /// </summary>
        private void CreateAvalaraTransaction()
        {
            try
            {
                TransactionModel transactionModel = new TransactionBuilder(
                    m_Client,
                    "BRIDERA",
                    DocumentType.SalesInvoice,
                    "ABC")
                    .WithAddress(TransactionAddressType.SingleLocation, "123 Main Street", null, null, "Irvine", "CA", "92615", "US")
                    .WithLine(Convert.ToDecimal(txtAmount.Text), 1M, "P0000000", null, null, null, null)
                    .Create();

                txtAvalaraResponse.Text = transactionModel.ToString();
            }
            catch (AvaTaxError ex)
            {
                txtAvalaraResponse.Text = ex.ToString();
            }
            catch (Exception ex)
            {
                txtAvalaraResponse.Text = ex.ToString();
            }
        }

        private void gridSalesOrdersAndInvoices_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;

            // Columns are resized so that together they fill the grid's width.
            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }


        private void btnRefreshInvoicesAndSalesOrders_Click(object sender, EventArgs e)
        {
            // The headers and their detail are reloaded for the same date range, headers first.
            LoadSalesQuotes(dateStart.Value, dateEnd.Value);
            LoadSalesQuoteDetail(dateStart.Value, dateEnd.Value);
        }

        private void gridSalesOrdersAndInvoiceLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;

            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Switches back to the home tab.
            tabMain.SelectedTab = pageHome.Tab;
        }

        private void bWAccessSalesOrderFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item runs the sales order file export for the checked rows.
            RunBWGAccess_SalesOrder_FileCreationForSelectedRows();
        }

        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (UltraGridRow row in gridSalesOrdersAndInvoices.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
            {
                // Sets the Include cell that the export reads to decide which orders to write.
                row.Cells["Include"].Value = true;
            }
        }

        private void lnkClearAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (UltraGridRow row in gridSalesOrdersAndInvoices.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
            {
                // Clears every Include cell, so a following export writes nothing.
                row.Cells["Include"].Value = false;
            }
        }

        private void btnExportToBusinessWorks_Click(object sender, EventArgs e)
        {
            // This button runs the sales quote export, not the sales order export.
            RunBWGAccess_SalesQuote_FileCreationForSelectedRows();
        }

        private void btnAddNewSalesOrder_Click(object sender, EventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization, so the managed components
            // container is left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
