/*
 * Event handlers for the main form that connect Sage BusinessWorks quotes and sales orders with
 * the Avalara AvaTax REST client. The configuration handler stores settings, copies them into the
 * form's running fields and then rebuilds the Avalara client that the other handlers call through
 * m_Client. The Sage action dropdown sets m_current_docType and the Avalara action list, and both
 * action buttons then branch on that shared document type. Saving to Sage writes an import file
 * and a config file, launches the external import executable, and reloads the grid only when no
 * import errors are found. Status lookups write Avalara results straight into grid cells, and the
 * remaining handlers open links, dialogs and menus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Avalara.AvaTax.RestClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;


namespace BusinessWorksBridge
{
    public partial class frmTaxOptimizer : Form
    {
        // AVALARA

        private void btnLoadAvalaraCompanyTransactions_Click(object sender, EventArgs e)
        {
            // A new table and columns are built on each click, so rows from an earlier load are
            // discarded and never merged.
            m_dtAvalaraTransactions = new DataTable();

            m_dtAvalaraTransactions.Columns.Add(new DataColumn("Select", typeof(bool)));
            m_dtAvalaraTransactions.Columns.Add(new DataColumn("Transaction Code", typeof(string)));
            m_dtAvalaraTransactions.Columns.Add(new DataColumn("Status", typeof(string)));

            // The empty strings and nulls leave the filter, include, top, skip and order options
            // unset, so the service's default first page comes back.
            FetchResult<Avalara.AvaTax.RestClient.TransactionModel> fetch_result = m_Client.ListTransactionsByCompany(m_avalara_company_code, null, "", "", null, null, "");

            // Each fetched transaction becomes one row, with Select off and its code and status
            // copied as they come back. count is the company's total, which can exceed the one
            // page of transactions that value holds.
            for (int i = 0; i < fetch_result.value.Count; i++)
            {
                var dr = m_dtAvalaraTransactions.NewRow();
                dr["Select"] = false;
                dr["Transaction Code"] = fetch_result.value[i].code;
                dr["Status"] = fetch_result.value[i].status;
                m_dtAvalaraTransactions.Rows.Add(dr);

            }

            // Marking the loaded rows Unchanged means later edits, such as ticking Select, are the
            // only changes the table records.
            m_dtAvalaraTransactions.AcceptChanges();
            m_dtAvalaraTransactions.TableName = "AvalaraTransactions";

            // The same DataView object is reused and only its Table is replaced.
            m_dvAvalaraTransactions.Table = m_dtAvalaraTransactions;
            // Because the view object is unchanged, clearing DataSource first makes the grid treat
            // the reassignment as a new source and rebuild its rows and columns.
            gridAvalaraTransactions.DataSource = null;
            gridAvalaraTransactions.DataSource = m_dvAvalaraTransactions;
            gridAvalaraTransactions.DataBind();

            // Column widths are fitted to the visible rows only, so longer values further down may
            // still be clipped.
            var band = gridAvalaraTransactions.DisplayLayout.Bands[0];
            band.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);


            // This shows the service's total for the company, which can be larger than the number
            // of rows just added.
            MessageBox.Show(Convert.ToString(fetch_result.count));
        }

        private void btnSaveConfiguration_Click(object sender, EventArgs e)
        {
            // This saves the users prfs
            Properties.Settings.Default["SageCompany"] = txtConfigSageCompanyName.Text;
            // The text boxes above are stored untrimmed, while the running fields below are
            // trimmed, so the saved setting and the field in use can differ by surrounding spaces.
            Properties.Settings.Default["SageBWGAccessExe"] = txtConfigBWGAccessFile.Text;
            Properties.Settings.Default["AvalaraCompanyCode"] = txtConfigCompanyCode.Text;
            Properties.Settings.Default["AvalaraAccountId"] = txtConfigAccountId.Text;
            Properties.Settings.Default["AvalaraLicenseKey"] = txtConfigLicenseKey.Text;
            // Any state other than the sandbox radio being checked is stored as PRODUCTION.
            if (rdoConfigSandbox.Checked == true)
                Properties.Settings.Default["AvalaraEnvironment"] = "SANDBOX";
            else
                Properties.Settings.Default["AvalaraEnvironment"] = "PRODUCTION";
            Properties.Settings.Default["AvalaraDefaultTaxCode"] = txtConfigDefaultTaxCode.Text.Trim();
            Properties.Settings.Default["AvalaraDefaultNonTaxCode"] = txtConfigDefaultNonTaxCode.Text.Trim();
            Properties.Settings.Default["AvalaraDefaultFreightCode"] = txtConfigDefaultFreightCode.Text.Trim();
            Properties.Settings.Default["AvalaraInvoiceDateOption"] = cboConfigInvoiceDateOption.Text.Trim();
            // Save persists the values to the user's settings store; without it they last only for
            // this session.
            Properties.Settings.Default.Save();

            // These are just the running globals
            m_sage_company_name = txtConfigSageCompanyName.Text.Trim();
            m_bwgaccess_exe_file = txtConfigBWGAccessFile.Text.Trim();
            m_avalara_company_code = txtConfigCompanyCode.Text.Trim();
            m_avalara_company_account_id = txtConfigAccountId.Text.Trim();
            m_avalara_company_api_key = txtConfigLicenseKey.Text.Trim();
            m_avalara_default_tax_code = txtConfigDefaultTaxCode.Text.Trim();
            m_avalara_default_non_tax_code = txtConfigDefaultNonTaxCode.Text.Trim();
            m_avalara_default_freight_code = txtConfigDefaultFreightCode.Text.Trim();
            m_avalara_invoice_date_option = cboConfigInvoiceDateOption.Text.Trim();
            if (rdoConfigSandbox.Checked == true)
                m_avalara_environment = "SANDBOX";
            else
                m_avalara_environment = "PRODUCTION";

            MessageBox.Show("Configuration Saved.");
            // SetupAvalaraClient runs after the running fields are assigned, so the client is
            // rebuilt with the new company code, account, key and environment.
            SetupAvalaraClient();
        }

        private void tabQuotesAndSalesOrders_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

        }

        // applied to sales order grid only
        private void btnMainGetSalesOrders_Click(object sender, EventArgs e)
        {
        }

        // applied to sales order grid only (for now)
        private void ApplyAvalaraStatusesToSalesOrdersGrid()
        {
            // Rows.Count is used as the bar's maximum while the loop below enumerates only data
            // rows, so the bar may stop short of full.
            int iCount = gridTaxPreviewSalesOrders.Rows.Count;
            ultraProgressBar1.Visible = true;
            // Value is reset to 0 before Maximum is changed, so Value never exceeds the new
            // Maximum when the grid has fewer rows than before.
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Maximum = 0;
            ultraProgressBar1.Maximum = iCount;

            // Each data row costs one GetTransactionByCode call, so with 50 orders the service is
            // called 50 times in sequence on the UI thread.
            foreach (UltraGridRow row in gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                ultraProgressBar1.Value = ultraProgressBar1.Value + 1;
                // Refresh repaints the bar and label at once; the loop never yields to the message
                // loop, so without it nothing would update until the end.
                ultraProgressBar1.Refresh();

                lblMessages.Text = "Retrieving status for " + row.Cells["Document Id"].Value + "...";
                lblMessages.Refresh();

                try
                {
                    // The grid's Document Id is used as the Avalara transaction code, so a match
                    // needs the two values to be identical.
                    Avalara.AvaTax.RestClient.TransactionModel result = m_Client.GetTransactionByCode(m_avalara_company_code, Convert.ToString(row.Cells["Document Id"].Value), null, null);

                    if (result != null)
                    {
                        row.Cells["Message"].Value = "Avalara: " + Convert.ToString(result.status);
                    }
                    else
                    {
                        // A null result clears any earlier message instead of leaving a stale
                        // status.
                        row.Cells["Message"].Value = "";
                    }
                }
                catch (AvaTaxError error)
                {
                    // The service's error payload is written into the row and the loop continues
                    // with the next document.
                    var result = error.error;
                 
                    row.Cells["Message"].Value = "Avalara: " + result.error.message;
                }
                catch (Exception myException)
                {
                    // Any other exception shows a dialog for that row, then the loop carries on,
                    // so several failures mean several dialogs.
                    MessageBox.Show(myException.ToString());
                }
            }

            this.gridTaxPreviewSalesOrders.Refresh();

            ultraProgressBar1.Visible = false;
            lblMessages.Text = "Done retrieving Avalara statuses for Sales Orders.";

        }

        /// <summary>
        /// Fetches the company's transactions once and matches them to rows locally, instead of
        /// making one call per row as the method above does.
        /// </summary>
        private void ApplyAvalaraStatusesToSalesOrdersGrid_OLD()
        {
            string url = "";

            int iCount = gridDocumentSalesOrders.Rows.Count;
            ultraProgressBar1.Visible = true;
            ultraProgressBar1.Value = 0;
            ultraProgressBar1.Maximum = 0;
            ultraProgressBar1.Maximum = iCount;

            // Both dictionaries are keyed by transaction code; statusByCode holds the status text
            // and urlByCode the link to the transaction in the admin site.
            Dictionary<string, string> statusByCode = new Dictionary<string, string>();
            Dictionary<string, string> urlByCode = new Dictionary<string, string>();

            // Only the first page of transactions is returned, so a row whose code lies beyond it
            // gets blank values below.
            FetchResult<Avalara.AvaTax.RestClient.TransactionModel> fetch_result = m_Client.ListTransactionsByCompany(m_avalara_company_code, null, "", "", null, null, "");

            for (int i = 0; i < fetch_result.value.Count; i++)
            {
                // When two fetched transactions share a code, only the first keeps its status and
                // URL and later ones are skipped, which also keeps Add from throwing.
                if (!statusByCode.ContainsKey(Convert.ToString(fetch_result.value[i].code)))
                {
                    statusByCode.Add(Convert.ToString(fetch_result.value[i].code), Convert.ToString(fetch_result.value[i].status));
                    // The link is built from the configured environment's site, the account id,
                    // the company id and the transaction id returned for that transaction.
                    url = (m_avalara_environment == "SANDBOX" ? "https://sandbox.admin.avalara.com" : "https://admin.avalara.com") + "/cup/a/" + m_avalara_company_account_id + "/c/" + fetch_result.value[i].companyId + "/transactions/" + fetch_result.value[i].id;
                    urlByCode.Add(Convert.ToString(fetch_result.value[i].code), url);
                }
            }

            foreach (UltraGridRow row in gridDocumentSalesOrders.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                ultraProgressBar1.Value = ultraProgressBar1.Value + 1;
                ultraProgressBar1.Refresh();
                // DoEvents lets the form process paint and input messages on each row while this
                // loop runs on the UI thread.
                Application.DoEvents();

                // Lookup uses Document Id as the transaction code; for example, a row with id 1001
                // takes the status and URL stored under code 1001.
                if (statusByCode.ContainsKey(Convert.ToString(row.Cells["Document Id"].Value)))
                {
                    row.Cells["Avalara Status"].Value = statusByCode[Convert.ToString(row.Cells["Document Id"].Value)];
                    // This AvalaraURL cell is the value lnkViewTrxInAvalara_LinkClicked opens for
                    // the active row of the same grid.
                    row.Cells["AvalaraURL"].Value = urlByCode[Convert.ToString(row.Cells["Document Id"].Value)];
                }
                else
                {
                    // Unmatched rows are cleared so stale values from an earlier lookup do not
                    // remain.
                    row.Cells["Avalara Status"].Value = "";
                    row.Cells["AvalaraURL"].Value = "";
                }
            }

            ultraProgressBar1.Visible = false;
        }

        private void cboDisplayFormatSalesOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
           FormatSalesOrderGrid();
        }

        private void btnPerformAvalaraAction_Click(object sender, EventArgs e)
        {
            // Every Avalara action is blocked until a connection flag set elsewhere is true.
            if (m_connected_to_avalara == false)
            {
                lblMessages.Text = "You are not connected to Avalara. Please enter configuration information before performing this action.";
                return;
            }

            // The case labels must match exactly the item text added in
            // RefreshUIAndActionDropdowns; any other text falls to default and does nothing
            // visible.
            switch (cboAvalaraAction.Text)
            {
                case "Populate Avalara Tax Amounts":

                    // can work on either document type (QUOTE, SALES ORDER)
                    if (m_current_docType == DocType.Quote)
                    {
                        // The grid is passed by ref together with the document type, so one
                        // routine serves both quotes and sales orders.
                        GenerateAvalaraTaxPreviewFromGrid(ref gridTaxPreviewQuotes, m_current_docType);
                    }

                    if (m_current_docType == DocType.SalesOrder)
                    {
                        GenerateAvalaraTaxPreviewFromGrid(ref gridTaxPreviewSalesOrders, m_current_docType);
                    }
                    break;

                case "Create Avalara Sales Invoice":

                    int iCount = 0;

                    // Invoice creation looks only at the sales order grid and counts rows whose
                    // Select cell is ticked.
                    foreach (UltraGridRow row in gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                    {
                        if (Convert.ToBoolean(row.Cells["Select"].Value) == true)
                        {
                            iCount = iCount + 1;
                        }
                    }

                    // With nothing ticked the action stops with a message before any Avalara call.
                    if (iCount == 0)
                    {
                        lblMessages.Text = "No rows selected to generate Sales Invoices.";
                        return;
                    }

                    GenerateAvalaraSalesInvoicesFromGrid();
                    break;

                case "Void Avalara Sales Invoice":

                    int iCount2 = 0;

                    // Voiding uses the same sales order grid and the same Select count check as
                    // invoice creation.
                    foreach (UltraGridRow row in gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                    {
                        if (Convert.ToBoolean(row.Cells["Select"].Value) == true)
                        {
                            iCount2 = iCount2 + 1;
                        }
                    }

                    if (iCount2 == 0)
                    {
                        lblMessages.Text = "No rows selected to void Sales Invoices.";
                        return;
                    }

                    VoidAvalaraTransactionsFromGrid();
                    break;

                default:
                    Console.WriteLine("Other");
                    break;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // An empty return means no file was picked, and the text box keeps its current path.
            string myFile = SelectFileDialog("exe");
            if (myFile.Length > 0)
                this.txtConfigBWGAccessFile.Text = myFile;
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // TestAvalaraClient's boolean result is reported only as Success or Fail.
            if (TestAvalaraClient() == true) {
                MessageBox.Show("Success", "Notification");
            }
            else
            {
                MessageBox.Show("Fail", "Notification");
            }
        }

        private void lnkViewTrxInAvalara_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // With no active row or an empty URL this throws, and the empty catch means the
                // click then does nothing.
                Process.Start(Convert.ToString(this.gridDocumentSalesOrders.ActiveRow.Cells["AvalaraURL"].Value));
            }
            catch (Exception)
            {
            }
        }

        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.product-support.example");
        }

        private void lnkCustomDevelopmentNeeds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vendor-site.example/businessworks-custom-engineering");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer on its first tick makes the splash hide happen once.
            m_frmSplash.Hide();
            timer1.Stop();
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("BW Tax Pro Version 1.0 by ©BRIDERA. All Rights Reserved, BRIDERA Technology, LLC" + Environment.NewLine + "(555) 010-0100", "Product Version");
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.product-support.example");
        }

        private void brideRaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/about-us");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The application exits only when Yes is chosen.
            var result = MessageBox.Show("Exit BW Tax Pro?", "Notification", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
                Application.Exit();
        }

        private void consultingServicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/businessworks-custom-engineering");
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        // SAGE

        private void btnPerformSageAction_Click(object sender, EventArgs e)
        {

            // Check to see if BWGAccess exists

            if (File.Exists(m_bwgaccess_exe_file) == false)
            {
                // This check runs before every Sage action, including plain loads, so a wrong
                // executable path blocks all of them.
                lblMessages.Text = m_bwgaccess_exe_file + " does not exist.";
                return;
            }


            switch (cboSageAction.Text)
            {
                // Both load cases pass m_current_docType, which was already set from the selected
                // index when the dropdown changed, so the chosen item decides what is loaded.
                case "Load Sage Quotes":
                    LoadTaxPreviewGrid(m_current_docType);
                
                    break;

                case "Load Sage Sales Orders":
                    LoadTaxPreviewGrid(m_current_docType);

                    break;

                case "Save data back to Sage":
                    // This item does not change m_current_docType, so the save applies to
                    // whichever document type was last selected.
                    string sMessage = "";

                    if (m_current_docType == DocType.Quote)
                    {
                        // An empty grid stops the save before any prompt or file is written.
                        if (gridTaxPreviewQuotes.Rows.Count == 0)
                        {
                            lblMessages.Text = "There are no Quote rows present.";
                            return;
                        }

                        sMessage = "This will save Quote data to Sage BusinessWorks. Continue?";
                    }

                    if (m_current_docType == DocType.SalesOrder)
                    {
                        if (gridTaxPreviewSalesOrders.Rows.Count == 0)
                        {
                            lblMessages.Text = "There are no Sales Order rows present.";
                            return;
                        }

                        sMessage = "This will save Sales Order data to Sage BusinessWorks. Continue?";
                    }

                    // If the current type matched neither branch, the prompt shows an empty
                    // message.
                    var result = MessageBox.Show(sMessage, "Notification", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Yes)
                    {
                        List<string> document_ids = new List<string>();

                        if (m_current_docType == DocType.Quote)
                        {
                            // The ticked document ids are captured before the import because the
                            // reload below rebuilds the grid and clears the ticks.
                            document_ids = SelectedDocumentIdsGet(gridTaxPreviewQuotes);
                            // The steps run in a fixed order: write the data import file, write
                            // the config that points the tool at it, then launch the tool to read
                            // both.
                            CreateSageQuoteImportFile();
                            CreateSageBWGImportConfigFile(m_current_docType);
                            LaunchSageBWGImportConfigFile();
                        }

                        if (m_current_docType == DocType.SalesOrder)
                        {
                            document_ids = SelectedDocumentIdsGet(gridTaxPreviewSalesOrders);
                            CreateSageSalesOrderImportFile();
                            CreateSageBWGImportConfigFile(m_current_docType);
                            LaunchSageBWGImportConfigFile();
                        }

                        // The grid is reloaded and reselected only when no import errors are
                        // found; otherwise it is left as it was.
                        if (SageImportErrorsExist() == false)
                        {

                            if (m_current_docType == DocType.Quote)
                            {
                                lblMessages.Text = "Done. Quotes saved to Sage reloaded.";
                                LoadTaxPreviewGrid(m_current_docType);
                                // Ticks are restored by id on the reloaded rows, so an id missing
                                // after the reload is simply not reselected.
                                SelectedDocumentIdsSet(gridTaxPreviewQuotes, document_ids);
                            }

                            if (m_current_docType == DocType.SalesOrder)
                            {
                                lblMessages.Text = "Done. Sales Orders saved to Sage and reloaded.";
                                LoadTaxPreviewGrid(m_current_docType);
                                SelectedDocumentIdsSet(gridTaxPreviewSalesOrders, document_ids);
                            }
                        }
                    }

                    break;


                default:
                    Console.WriteLine("Other");
                    break;
            }

        }

        private void cboSageAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUIAndActionDropdowns();
        }

        private void RefreshUIAndActionDropdowns()
        {
            // Only indexes 0 and 1 change the document type; other items, such as the save action,
            // keep the previous type.
            if (cboSageAction.SelectedIndex == 0)
            {
                m_current_docType = DocType.Quote;
                lblMessages.Text = "Viewing Quotes.";
            }

            if (cboSageAction.SelectedIndex == 1)
            {
                m_current_docType = DocType.SalesOrder;
                lblMessages.Text = "Viewing Sales Orders.";
            }

            // Quotes offer a single Avalara action, while sales orders also offer creating and
            // voiding invoices.
            if (m_current_docType == DocType.Quote)
            {
                cboAvalaraAction.Items.Clear();
                cboAvalaraAction.Items.Add("Populate Avalara Tax Amounts");
                // Setting SelectedIndex fires cboAvalaraAction_SelectedIndexChanged, whose body is
                // empty.
                cboAvalaraAction.SelectedIndex = 0;
                // Only the tab for the current document type stays visible, and it is also made
                // the selected tab.
                pagesQuotes.Tab.Visible = true;
                pageSalesOrders.Tab.Visible = false;
                tabQuotesAndSalesOrders.SelectedTab = pagesQuotes.Tab;
            }

            if (m_current_docType == DocType.SalesOrder)
            {
                cboAvalaraAction.Items.Clear();
                cboAvalaraAction.Items.Add("Populate Avalara Tax Amounts");
                cboAvalaraAction.Items.Add("Create Avalara Sales Invoice");
                cboAvalaraAction.Items.Add("Void Avalara Sales Invoice");
                cboAvalaraAction.SelectedIndex = 0;
                pagesQuotes.Tab.Visible = false;
                pageSalesOrders.Tab.Visible = true;
                tabQuotesAndSalesOrders.SelectedTab = pageSalesOrders.Tab;
            }

        }

        private void cboAvalaraAction_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnOpenAvalaraWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://admin.avalara.com");
            }
            catch (Exception)
            {
            }

        }

        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization, and the base Form is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
