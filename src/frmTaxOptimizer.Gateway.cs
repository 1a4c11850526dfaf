/*
 * Runs the export and import round trips with the external program named by m_bwgaccess_exe_file,
 * loads the exported quotes and sales orders into Infragistics grids, and passes selected sales
 * order rows on for transaction creation or voiding. LoadTaxPreviewGrid sets the order: write an
 * export control file, launch the program and wait, check its error file, then read, format and
 * mark the rows. The control and error file paths are form fields shared by the write, launch and
 * error-check steps, so those calls only fit together in that order. Grid formatting shows or
 * hides columns and rows by the display-format combo text and by each row's Type value, where the
 * header, summary and line kinds are the types the code distinguishes.
 */
using Avalara.AvaTax.RestClient;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BusinessWorksBridge
{
    public partial class frmTaxOptimizer : Form
    {
        /// <summary>
        /// Walks the data rows of the sales order preview grid and hands each selected row's bound
        /// DataRow to CreateAvalaraTrx with the type text "SalesInvoice". Rows are handled one at a
        /// time in enumeration order, and nothing stops the loop between rows.
        /// </summary>
        private void GenerateAvalaraSalesInvoicesFromGrid()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
            {
                // Convert.ToBoolean turns a null Select value into false, so a row whose checkbox
                // was never set is skipped.
                if (Convert.ToBoolean(row.Cells["Select"].Value))
                {
                    // ListObject is the DataRowView the grid is bound to, and its Row is the
                    // underlying DataTable row, so CreateAvalaraTrx receives the data row rather
                    // than the grid row.
                    CreateAvalaraTrx(((DataRowView)row.ListObject).Row, "SalesInvoice");
                }
            }
            // Refresh runs once after the whole loop, so the grid repaints a single time with any
            // cell values changed during processing.
            this.gridTaxPreviewSalesOrders.Refresh();
            // The message is set only after every selected row has been handled, and it is set
            // even when no row was selected.
            this.lblMessages.Text = "Done.";
        }

        /// <summary>
        /// Uses the same row walk and Select test as GenerateAvalaraSalesInvoicesFromGrid, but
        /// calls AvalaraTrxVoid for each selected sales order row and sets no status message.
        /// </summary>
        private void VoidAvalaraTransactionsFromGrid()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
            {
                if (Convert.ToBoolean(row.Cells["Select"].Value))
                {
                    // Each selected row's underlying DataRow is passed on its own, so rows are
                    // voided one call at a time.
                    AvalaraTrxVoid(((DataRowView)row.ListObject).Row);
                }
            }
            this.gridTaxPreviewSalesOrders.Refresh();
        }

        /// <summary>
        /// FormatTaxPreviewGrid reads its display mode from this combo for both target grids, so
        /// one change here reformats the quotes grid and the sales order grid together.
        /// </summary>
        private void cboDisplayFormatQuotes_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatTaxPreviewGrid(TargetGrid.SalesQuote, ref gridTaxPreviewQuotes);
            FormatTaxPreviewGrid(TargetGrid.SalesOrder, ref gridTaxPreviewSalesOrders);
        }

        /// <summary>
        /// Sets read-only state, colors, widths and column visibility for a preview grid, then
        /// hides rows by Type according to cboDisplayFormatQuotes. targetGrid only decides whether
        /// Invoice Date is shown. Any combo text other than the three handled modes leaves column
        /// and row visibility as they were. Any exception, such as a missing column key or a null
        /// Type value, stops the remaining steps and is discarded with no message, so the grid can
        /// be left partly formatted.
        /// </summary>
        private void FormatTaxPreviewGrid(frmTaxOptimizer.TargetGrid targetGrid, ref Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid)
        {
            try
            {
                // With OnUpdate, cell edits are not written to the bound data as the user moves
                // between cells or rows but only when an update is requested.
                ultraGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
                ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
                ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
                ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                Infragistics.Win.UltraWinGrid.UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];
                // Auto-sizing runs before the fixed widths below, so those widths override the
                // sizes it computes for Description, Line Description and Message.
                band.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.DisplayedRows);
                band.Columns["Message"].CellAppearance.BackColor = Color.LightGray;
                // Tax and Avalara Tax get different fixed background colors so the two tax figures
                // can be told apart side by side.
                band.Columns["Tax"].CellAppearance.BackColor = Color.FromArgb(0, 183, 139);
                band.Columns["Tax"].CellAppearance.ForeColor = Color.Black;
                band.Columns["Avalara Tax"].CellAppearance.BackColor = Color.FromArgb(255, 153, 0);
                band.Columns["Avalara Tax"].CellAppearance.ForeColor = Color.Black;
                band.Columns["Description"].Width = 200;
                band.Columns["Line Description"].Width = 200;
                band.Columns["Message"].Width = 200;
                // Quotes have no invoice date to show, so the column is hidden for the quote grid
                // and made visible again for the sales order grid, which is needed because both
                // grids are formatted from the same method.
                if (targetGrid == TargetGrid.SalesQuote)
                {
                    band.Columns["Invoice Date"].Hidden = true;
                }
                else
                {
                    band.Columns["Invoice Date"].Hidden = false;
                }
                // Every column except Select is made read-only, so the Select checkbox is the only
                // cell a user can change, and it is the value the generate and void loops read.
                int i = 0;
                while (i < band.Columns.Count)
                {
                    if (band.Columns[i].Key != "Select")
                    {
                        band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                    i++;
                }
                // Standard mode shows only header rows, QTEHDR or SOHDR. Line item and summary
                // rows are hidden along with the line-level columns.
                if (this.cboDisplayFormatQuotes.Text == "Standard")
                {
                    band.Columns["GridId"].Hidden = true;
                    band.Columns["Select"].Hidden = false;
                    band.Columns["Document"].Hidden = false;
                    band.Columns["Type"].Hidden = true;
                    band.Columns["Document Id"].Hidden = false;
                    band.Columns["Avalara Status"].Hidden = true;
                    band.Columns["Description"].Hidden = false;
                    band.Columns["Description"].Width = 200;
                    band.Columns["Line #"].Hidden = true;
                    band.Columns["Item Code"].Hidden = true;
                    band.Columns["Line Description"].Hidden = true;
                    band.Columns["Qty"].Hidden = true;
                    band.Columns["Amount"].Hidden = false;
                    band.Columns["IsTaxable"].Hidden = false;
                    band.Columns["Tax"].Hidden = false;
                    band.Columns["Avalara Tax"].Hidden = false;
                    band.Columns["Ship To Address1"].Hidden = false;
                    band.Columns["Ship To Address2"].Hidden = false;
                    // Narrow widths for the second and third address lines, state and country are
                    // set only in this mode; the other modes keep whatever widths were last
                    // applied.
                    band.Columns["Ship To Address2"].Width = 50;
                    band.Columns["Ship To Address3"].Hidden = false;
                    band.Columns["Ship To Address3"].Width = 50;
                    band.Columns["Ship To City"].Hidden = false;
                    band.Columns["Ship To State"].Hidden = false;
                    band.Columns["Ship To State"].Width = 30;
                    band.Columns["Ship To Zip"].Hidden = false;
                    band.Columns["Ship To Country"].Hidden = false;
                    band.Columns["Ship To Country"].Width = 50;
                    band.Columns["Message"].Hidden = false;
                    band.Columns["ReturnModel"].Hidden = true;
                    band.Columns["AvalaraTxnCode"].Hidden = true;
                    band.Columns["AvalaraUrl"].Hidden = true;
                    
                    // Each data row is colored by its Type first and then shown or hidden, so the
                    // color is set even on rows that end up hidden.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGrid.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                    {
                        row.Appearance.ForeColor = GetForeColorByType(row.Cells["Type"].Value.ToString());
                        // The Type comparison is exact and case-sensitive; any value other than
                        // these two header codes is hidden in this mode.
                        if (row.Cells["Type"].Value.ToString() == "QTEHDR" || row.Cells["Type"].Value.ToString() == "SOHDR")
                        {
                            row.Hidden = false;
                        }
                        else
                        {
                            row.Hidden = true;
                        }
                    }
                }
                else if (this.cboDisplayFormatQuotes.Text == "Show Line Items")
                {
                    band.Columns["GridId"].Hidden = true;
                    band.Columns["Select"].Hidden = false;
                    band.Columns["Document"].Hidden = false;
                    band.Columns["Type"].Hidden = true;
                    band.Columns["Document Id"].Hidden = false;
                    band.Columns["Avalara Status"].Hidden = true;
                    band.Columns["Description"].Hidden = false;
                    band.Columns["Line #"].Hidden = false;
                    band.Columns["Item Code"].Hidden = false;
                    band.Columns["Line Description"].Hidden = false;
                    band.Columns["Qty"].Hidden = false;
                    band.Columns["Amount"].Hidden = false;
                    band.Columns["IsTaxable"].Hidden = false;
                    band.Columns["Tax"].Hidden = false;
                    band.Columns["Avalara Tax"].Hidden = false;
                    band.Columns["Ship To Address1"].Hidden = false;
                    band.Columns["Ship To Address2"].Hidden = false;
                    band.Columns["Ship To Address3"].Hidden = false;
                    band.Columns["Ship To City"].Hidden = false;
                    band.Columns["Ship To State"].Hidden = false;
                    band.Columns["Ship To Zip"].Hidden = false;
                    band.Columns["Ship To Country"].Hidden = false;
                    band.Columns["Message"].Hidden = false;
                    band.Columns["ReturnModel"].Hidden = true;
                    band.Columns["AvalaraTxnCode"].Hidden = true;
                    band.Columns["AvalaraUrl"].Hidden = true;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGrid.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                    {
                        row.Appearance.ForeColor = GetForeColorByType(row.Cells["Type"].Value.ToString());
                        if (row.Cells["Type"].Value.ToString() == "QTEHDR" || row.Cells["Type"].Value.ToString() == "SOHDR")
                        {
                            row.Hidden = false;
                        }
                        else if (row.Cells["Type"].Value.ToString() == "QTESUM" || row.Cells["Type"].Value.ToString() == "SOSUM")
                        {
                            row.Hidden = true;
                        }
                        else
                        {
                            row.Hidden = false;
                        }
                    }
                }
                else if (this.cboDisplayFormatQuotes.Text == "Show Debug")
                {
                    band.Columns["GridId"].Hidden = false;
                    band.Columns["Select"].Hidden = false;
                    band.Columns["Document"].Hidden = false;
                    band.Columns["Type"].Hidden = false;
                    band.Columns["Document Id"].Hidden = false;
                    band.Columns["Avalara Status"].Hidden = true;
                    band.Columns["Description"].Hidden = false;
                    band.Columns["Line #"].Hidden = false;
                    band.Columns["Item Code"].Hidden = false;
                    band.Columns["Line Description"].Hidden = false;
                    band.Columns["Qty"].Hidden = false;
                    band.Columns["Amount"].Hidden = false;
                    band.Columns["IsTaxable"].Hidden = false;
                    band.Columns["Tax"].Hidden = false;
                    band.Columns["Avalara Tax"].Hidden = false;
                    band.Columns["Ship To Address1"].Hidden = false;
                    band.Columns["Ship To Address2"].Hidden = false;
                    band.Columns["Ship To Address3"].Hidden = false;
                    band.Columns["Ship To City"].Hidden = false;
                    band.Columns["Ship To State"].Hidden = false;
                    band.Columns["Ship To Zip"].Hidden = false;
                    band.Columns["Ship To Country"].Hidden = false;
                    band.Columns["Message"].Hidden = false;
                    band.Columns["ReturnModel"].Hidden = false;
                    band.Columns["AvalaraTxnCode"].Hidden = false;
                    band.Columns["AvalaraUrl"].Hidden = true;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGrid.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                    {
                        row.Appearance.ForeColor = GetForeColorByType(row.Cells["Type"].Value.ToString());
                        // No Type test is made in debug mode, so header, line and summary rows are
                        // all shown.
                        row.Hidden = false;
                    }
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the same mode-driven scheme as FormatTaxPreviewGrid to gridDocumentSalesOrders,
        /// but reads cboDisplayFormatSalesOrder, leaves UpdateMode unchanged, and shows Avalara
        /// Status in every handled mode. Unknown combo text changes only the shared settings, and
        /// any exception ends formatting silently.
        /// </summary>
        private void FormatSalesOrderGrid()
        {
            try
            {
                this.gridDocumentSalesOrders.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
                this.gridDocumentSalesOrders.DisplayLayout.GroupByBox.Hidden = true;
                this.gridDocumentSalesOrders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                Infragistics.Win.UltraWinGrid.UltraGridBand band = this.gridDocumentSalesOrders.DisplayLayout.Bands[0];
                // Columns are auto-sized from the rows currently displayed, so this call needs the
                // grid already loaded to give useful widths.
                band.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.DisplayedRows);
                band.Columns["Message"].CellAppearance.BackColor = Color.LightGray;
                band.Columns["Avalara Tax"].CellAppearance.BackColor = Color.LightBlue;
                // Avalara Status is drawn bold in a fixed HTML color so the status stands out from
                // the other text.
                band.Columns["Avalara Status"].CellAppearance.ForeColor = ColorTranslator.FromHtml("#059BD2");
                band.Columns["Avalara Status"].CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Columns["Description"].Width = 200;
                band.Columns["Line Description"].Width = 200;
                band.Columns["Message"].Width = 200;
                // As in the preview grid, only Select stays editable; every other column is set to
                // NoEdit.
                int i = 0;
                
                while (i < band.Columns.Count)
                {
                    if (band.Columns[i].Key != "Select")
                    {
                        band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                    i++;
                }

                // Shows header rows only, with Tax, Avalara Status and Message, and hides the
                // address and line-level columns.
                if (this.cboDisplayFormatSalesOrder.Text == "Show Sales Orders")
                {
                    band.Columns["GridId"].Hidden = true;
                    band.Columns["Select"].Hidden = false;
                    band.Columns["Document"].Hidden = false;
                    band.Columns["Type"].Hidden = true;
                    band.Columns["Document Id"].Hidden = false;
                    band.Columns["Avalara Status"].Hidden = false;
                    band.Columns["Description"].Hidden = false;
                    band.Columns["Line #"].Hidden = true;
                    band.Columns["Line Description"].Hidden = true;
                    band.Columns["Qty"].Hidden = true;
                    band.Columns["Amount"].Hidden = true;
                    band.Columns["IsTaxable"].Hidden = true;
                    band.Columns["Tax"].Hidden = false;
                    band.Columns["Avalara Tax"].Hidden = true;
                    band.Columns["Ship To Address1"].Hidden = true;
                    band.Columns["Ship To Address2"].Hidden = true;
                    band.Columns["Ship To Address3"].Hidden = true;
                    band.Columns["Ship To City"].Hidden = true;
                    band.Columns["Ship To State"].Hidden = true;
                    band.Columns["Ship To Zip"].Hidden = true;
                    band.Columns["Ship To Country"].Hidden = true;
                    band.Columns["Message"].Hidden = false;
                    band.Columns["ReturnModel"].Hidden = true;
                    band.Columns["AvalaraTxnCode"].Hidden = true;
                    band.Columns["AvalaraUrl"].Hidden = true;
                    // Rows are colored by GetForeColorByType, then every non-header Type is
                    // hidden.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridDocumentSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                    {
                        row.Appearance.ForeColor = GetForeColorByType(row.Cells["Type"].Value.ToString());
                        if (row.Cells["Type"].Value.ToString() == "QTEHDR" || row.Cells["Type"].Value.ToString() == "SOHDR")
                        {
                            row.Hidden = false;
                        }
                        else
                        {
                            row.Hidden = true;
                        }
                    }
                }
                else if (this.cboDisplayFormatSalesOrder.Text == "Show Sales Orders with Line Items")
                {
                    band.Columns["GridId"].Hidden = true;
                    band.Columns["Select"].Hidden = false;
                    band.Columns["Document"].Hidden = false;
                    band.Columns["Type"].Hidden = true;
                    band.Columns["Document Id"].Hidden = false;
                    band.Columns["Avalara Status"].Hidden = false;
                    band.Columns["Description"].Hidden = false;
                    band.Columns["Line #"].Hidden = false;
                    band.Columns["Line Description"].Hidden = false;
                    band.Columns["Qty"].Hidden = false;
                    band.Columns["Amount"].Hidden = false;
                    band.Columns["IsTaxable"].Hidden = false;
                    band.Columns["Tax"].Hidden = false;
                    band.Columns["Avalara Tax"].Hidden = true;
                    band.Columns["Ship To Address1"].Hidden = true;
                    band.Columns["Ship To Address2"].Hidden = true;
                    band.Columns["Ship To Address3"].Hidden = true;
                    band.Columns["Ship To City"].Hidden = true;
                    band.Columns["Ship To State"].Hidden = true;
                    band.Columns["Ship To Zip"].Hidden = true;
                    band.Columns["Ship To Country"].Hidden = true;
                    band.Columns["Message"].Hidden = false;
                    band.Columns["ReturnModel"].Hidden = true;
                    band.Columns["AvalaraTxnCode"].Hidden = true;
                    band.Columns["AvalaraUrl"].Hidden = true;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridDocumentSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                    {
                        row.Appearance.ForeColor = GetForeColorByType(row.Cells["Type"].Value.ToString());
                        if (row.Cells["Type"].Value.ToString() == "QTEHDR" || row.Cells["Type"].Value.ToString() == "SOHDR")
                        {
                            row.Hidden = false;
                        }
                        else if (row.Cells["Type"].Value.ToString() == "QTESUM" || row.Cells["Type"].Value.ToString() == "SOSUM")
                        {
                            row.Hidden = true;
                        }
                        else
                        {
                            row.Hidden = false;
                        }
                    }
                }
                else if (this.cboDisplayFormatSalesOrder.Text == "Show Debug")
                {
                    band.Columns["GridId"].Hidden = false;
                    band.Columns["Select"].Hidden = false;
                    band.Columns["Document"].Hidden = false;
                    band.Columns["Type"].Hidden = false;
                    band.Columns["Document Id"].Hidden = false;
                    band.Columns["Avalara Status"].Hidden = false;
                    band.Columns["Description"].Hidden = false;
                    band.Columns["Line #"].Hidden = false;
                    band.Columns["Line Description"].Hidden = false;
                    band.Columns["Qty"].Hidden = false;
                    band.Columns["Amount"].Hidden = false;
                    band.Columns["IsTaxable"].Hidden = false;
                    band.Columns["Tax"].Hidden = false;
                    band.Columns["Avalara Tax"].Hidden = false;
                    band.Columns["Ship To Address1"].Hidden = false;
                    band.Columns["Ship To Address2"].Hidden = false;
                    band.Columns["Ship To Address3"].Hidden = false;
                    band.Columns["Ship To City"].Hidden = false;
                    band.Columns["Ship To State"].Hidden = false;
                    band.Columns["Ship To Zip"].Hidden = false;
                    band.Columns["Ship To Country"].Hidden = false;
                    band.Columns["Message"].Hidden = false;
                    band.Columns["ReturnModel"].Hidden = false;
                    band.Columns["AvalaraTxnCode"].Hidden = false;
                    band.Columns["AvalaraUrl"].Hidden = false;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridDocumentSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                    {
                        row.Appearance.ForeColor = GetForeColorByType(row.Cells["Type"].Value.ToString());
                        row.Hidden = false;
                    }
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps a row Type to its text color: QTEHDR gives green, SOHDR gives a fixed HTML color,
        /// and any other value, including an empty string, gives black. Matching is exact, so
        /// "sohdr" is black.
        /// </summary>
        private Color GetForeColorByType(string type)
        {
            if (type == "QTEHDR")
            {
                return Color.Green;
            }
            if (type == "SOHDR")
            {
                return ColorTranslator.FromHtml("#FC6600");
            }
            return Color.Black;
        }

        //-----------------------------------------------------------------------
        // Create control file for Sage Exports
        //-----------------------------------------------------------------------
        private void CreateSageBWGExportConfigFile(string doctype, string type_param)
        {
            // Writes the export control file at m_temp_directory_export_ctl_file_path, replacing
            // any existing file: a /Company line, then one /EXPORT line for the doctype.
            // type_param, when not null, is added as a last field. Example: ("Quote", "NOORDERS")
            // writes the QUOTE export file name followed by ",QA,OVERWRITE,NOORDERS". Any other
            // doctype leaves only the /Company line. A write error is shown in a message box and
            // not reported back, so LoadTaxPreviewGrid goes on to launch regardless.
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(this.m_temp_directory_export_ctl_file_path))
                {
                    streamWriter.WriteLine("/Company," + this.m_sage_company_name);
                    if (doctype == "Quote")
                    {
                        if (type_param == null)
                            streamWriter.WriteLine("/EXPORT,OED," + this.m_sage_export_QUOTE_file_name + ",QA,OVERWRITE");
                        else
                            streamWriter.WriteLine("/EXPORT,OED," + this.m_sage_export_QUOTE_file_name + ",QA,OVERWRITE," + type_param);
                    }
                    if (doctype == "SalesOrder")
                    {
                        if (type_param == null)
                            streamWriter.WriteLine("/EXPORT,OED," + this.m_sage_export_SALESORDER_file_name + ",QA,OVERWRITE");
                        else
                            streamWriter.WriteLine("/EXPORT,OED," + this.m_sage_export_SALESORDER_file_name + ",QA,OVERWRITE," + type_param);
                    }
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the external program on the export control file and blocks until it exits. The old
        /// error file is deleted first, so a later error check sees only what this run writes. This
        /// method has no try block, so a failure to start or wait propagates to the caller.
        /// </summary>
        private void LaunchSageBWGExportConfigFile()
        {
            if (File.Exists(this.m_temp_directory_export_err_file_path))
            {
                File.Delete(this.m_temp_directory_export_err_file_path);
            }
            ProcessStartInfo start = new ProcessStartInfo();
            start.FileName = this.m_bwgaccess_exe_file;
            // Arguments are "0", then the control path and the error path, each wrapped in double
            // quotes so paths containing spaces stay single arguments.
            start.Arguments = "0 \"" + this.m_temp_directory_export_ctl_file_path + "\" \"" + this.m_temp_directory_export_err_file_path + "\"";
            // The exact command line is put in txtShellCommand, so it can be seen and rerun by
            // hand.
            this.txtShellCommand.Text = start.FileName + " " + start.Arguments;
            Process process = Process.Start(start);
            // WaitForInputIdle waits for the program's message loop to become idle, then
            // WaitForExit blocks the UI thread until the program ends; the form does not repaint
            // during that time.
            process.WaitForInputIdle();
            process.WaitForExit();
            process.Dispose();
        }

        /// <summary>
        /// Shows a file picker filtered to the given extension and returns the chosen path, or an
        /// empty string when the dialog is cancelled.
        /// </summary>
        private string SelectFileDialog(string ext)
        {
            using (OpenFileDialog openfiledialog = new OpenFileDialog())
            {
                openfiledialog.InitialDirectory = "c:\\";
                // The filter text is built from ext, so passing "txt" limits the picker to *.txt
                // files.
                openfiledialog.Filter = "exe files (*." + ext + ")|*."+ ext;
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    return openfiledialog.FileName;
                }
            }
            return "";
        }

        /// <summary>
        /// Writes the quote export control file only; launching is a separate button.
        /// </summary>
        private void btnCreateControlFile_Click(object sender, EventArgs e)
        {
            CreateSageBWGExportConfigFile("Quote", "NOORDERS");
        }

        /// <summary>
        /// Launches the program on whatever export control file is present; nothing here checks
        /// that the file was written.
        /// </summary>
        private void btnLaunchBWGAccess_Click(object sender, EventArgs e)
        {
            LaunchSageBWGExportConfigFile();
        }

        /// <summary>
        /// Reports true when the export error file exists and holds any text, including whitespace
        /// only, after showing that text. It reports false when the file is absent or empty.
        /// </summary>
        private bool SageBWGExportErrorsExist()
        {
            try
            {
                if (File.Exists(this.m_temp_directory_export_err_file_path))
                {
                    string text = File.ReadAllText(this.m_temp_directory_export_err_file_path, System.Text.Encoding.UTF8);
                    if (text.Length > 0)
                    {
                        MessageBox.Show(text);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                // A read failure is shown and counted as an error, so callers such as
                // LoadTaxPreviewGrid skip loading results.
                return true;
            }
        }


        //-----------------------------------------------------------------------
        // Create control file for Sage Imports
        //-----------------------------------------------------------------------
        private void CreateSageBWGImportConfigFile(DocType docType)
        {
            // Writes the import control file at m_temp_directory_import_ctl_file_path with a
            // /Company line and an /IMPORT line naming the quote or sales order import file. For
            // any other docType the file is still created, since the StreamWriter opens it, but is
            // left empty.
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(this.m_temp_directory_import_ctl_file_path))
                {
                    if (docType == DocType.Quote)
                    {
                        streamWriter.WriteLine("/Company," + this.m_sage_company_name);
                        streamWriter.WriteLine("/IMPORT,OED," + this.m_sage_import_QUOTE_file_name);
                        streamWriter.Close();
                        // Returning inside the using block still disposes the writer, so the quote
                        // branch leaves the file closed before exit.
                        return;
                    }
                    if (docType == DocType.SalesOrder)
                    {
                        streamWriter.WriteLine("/Company," + this.m_sage_company_name);
                        streamWriter.WriteLine("/IMPORT,OED," + this.m_sage_import_SALESORDER_file_name);
                        streamWriter.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Import counterpart of LaunchSageBWGExportConfigFile, using the import control and error
        /// paths. Here every exception is caught and shown. Because the error file is deleted
        /// before the start, a start failure leaves no error file, and SageImportErrorsExist then
        /// reports false.
        /// </summary>
        private void LaunchSageBWGImportConfigFile()
        {
            try
            {
                if (File.Exists(this.m_temp_directory_import_err_file_path))
                {
                    File.Delete(this.m_temp_directory_import_err_file_path);
                }
                ProcessStartInfo start = new ProcessStartInfo();
                start.FileName = this.m_bwgaccess_exe_file;
                start.Arguments = "0 \"" + this.m_temp_directory_import_ctl_file_path + "\" \"" + this.m_temp_directory_import_err_file_path + "\"";
                this.txtShellCommand.Text = start.FileName + " " + start.Arguments;
                Process process = Process.Start(start);
                process.WaitForInputIdle();
                process.WaitForExit();
                process.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same test as SageBWGExportErrorsExist but on the import error file: any text means
        /// errors, is shown, and gives true, and a read failure also gives true.
        /// </summary>
        private bool SageImportErrorsExist()
        {
            try
            {
                if (File.Exists(this.m_temp_directory_import_err_file_path))
                {
                    string text = File.ReadAllText(this.m_temp_directory_import_err_file_path, System.Text.Encoding.UTF8);
                    if (text.Length > 0)
                    {
                        MessageBox.Show(text);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return true;
            }
        }

        /// <summary>
        /// The import control file follows m_current_docType, so it matches whichever document kind
        /// the form currently has selected.
        /// </summary>
        private void btnCreateControlFile_Import_Click(object sender, EventArgs e)
        {
            CreateSageBWGImportConfigFile(this.m_current_docType);
        }

        private void btnLaunchBWGAccessImport_Click(object sender, EventArgs e)
        {
            LaunchSageBWGImportConfigFile();
        }

        /// <summary>
        /// The returned flag is dropped; these two handlers only show the error text, if any.
        /// </summary>
        private void btnReadExportErrors_Click(object sender, EventArgs e)
        {
            SageBWGExportErrorsExist();
        }

        private void btnReadImportErrors_Click(object sender, EventArgs e)
        {
            SageImportErrorsExist();
        }

        /// <summary>
        /// Sales order export with NOQUOTES as the type_param field, the sales order counterpart of
        /// the quote button's NOORDERS.
        /// </summary>
        private void btnCreateControlFile_SalesOrderExport_Click(object sender, EventArgs e)
        {
            CreateSageBWGExportConfigFile("SalesOrder", "NOQUOTES");
        }

        /// <summary>
        /// Generation always uses the sales order preview grid, whatever document type is current.
        /// </summary>
        private void btnGenerateAvalaraSalesInvoice_Click(object sender, EventArgs e)
        {
            GenerateAvalaraSalesInvoicesFromGrid();
        }

        private void btnLoadSageData_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Loads one preview grid end to end. Order matters: the control file must exist before the
        /// launch, the error check reads the file that launch produces, and formatting runs after
        /// reading because row hiding depends on the loaded Type values. If errors are found,
        /// nothing is read and the grid keeps its previous contents.
        /// </summary>
        private void LoadTaxPreviewGrid(frmTaxOptimizer.DocType docType)
        {
            if (docType == DocType.Quote)
            {
                this.CreateSageBWGExportConfigFile("Quote", "NOORDERS");
                this.LaunchSageBWGExportConfigFile();
                if (!this.SageBWGExportErrorsExist())
                {
                    this.ReadQuotesIntoTaxPreviewGrid();
                    this.FormatTaxPreviewGrid(TargetGrid.SalesQuote, ref this.gridTaxPreviewQuotes);
                }
            }
            // This is a separate if rather than an else, but the two DocType tests cannot both
            // match, so at most one branch runs.
            if (docType == DocType.SalesOrder)
            {
                this.CreateSageBWGExportConfigFile("SalesOrder", "NOQUOTES");
                this.LaunchSageBWGExportConfigFile();
                if (!this.SageBWGExportErrorsExist())
                {
                    this.ReadSalesOrdersIntoTaxPreviewGrid();
                    this.FormatTaxPreviewGrid(TargetGrid.SalesOrder, ref this.gridTaxPreviewSalesOrders);
                    // Statuses are applied after formatting, once the sales order rows are loaded
                    // and laid out.
                    this.ApplyAvalaraStatusesToSalesOrdersGrid();
                }
            }
        }

        private void btnMainImportToSage_Click(object sender, EventArgs e)
        {
            
        }

        private void btnCommitToAvalara_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Sets Select to true on every data row the enumerator returns for the grid matching
        /// m_current_docType, which marks those rows for the generate and void loops.
        /// </summary>
        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.m_current_docType == DocType.Quote)
            {

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridTaxPreviewQuotes.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                {
                    row.Cells["Select"].Value = true;
                }
            }
            if (this.m_current_docType == DocType.SalesOrder)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                {
                    row.Cells["Select"].Value = true;
                }
            }
        }

        /// <summary>
        /// Mirror of lnkSelectAll_LinkClicked that sets every Select value to false on the current
        /// document type's grid.
        /// </summary>
        private void lnkClearAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.m_current_docType == DocType.Quote)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridTaxPreviewQuotes.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                {
                    row.Cells["Select"].Value = false;
                }
            }
            if (this.m_current_docType == DocType.SalesOrder)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                {
                    row.Cells["Select"].Value = false;
                }
            }
        }

        /// <summary>
        /// Passes a fixed web address to Process.Start, so the shell opens it with the system's
        /// default handler.
        /// </summary>
        private void btnAvalaraAPICreateTrans_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://developer.avalara.com/api-reference/avatax/rest/v2/models/TransactionModel/");
        }

        /// <summary>
        /// Same shell launch as the button above, with a different fixed address.
        /// </summary>
        private void btnAvalaraAPICreateTransactionModel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://developer.avalara.com/api-reference/avatax/rest/v2/models/CreateTransactionModel/");
        }

        /// <summary>
        /// Opens a third fixed address the same way.
        /// </summary>
        private void btnAvalaraAPIBaseReference_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://developer.avalara.com/api-reference/avatax/rest/v2/");
        }
        private void txtShellCommand_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
