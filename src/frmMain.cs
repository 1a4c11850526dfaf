/*
 * Reads sales orders, invoices and their line items from an ODBC data source into Infragistics
 * grids, and edits order-entry records kept in a local SQLite file. Activating a row drives the
 * drill-down: a sales order loads its lines and invoices, an invoice loads its lines, and a header
 * loads its line items and summary info. Each SQLite load stores its data adapter and command
 * builder in fields, so Save can write a grid back only after that grid has been loaded, and it
 * uses the adapter from the most recent load. The date combo supplies the added_date value that
 * selects header rows. A separate button builds a one-line AvaTax sandbox transaction and shows
 * the result as text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data.Odbc;
using Avalara.AvaTax.RestClient;
namespace BusinessWorksBridge
{
    public partial class frmMain : Form
    {
        private AvaTaxClient m_Client;
        /// <summary>
        /// Shared by LoadSalesOrdersAndInvoicesDetail, which sets its table and binds it to the
        /// lines grid, and by GridSalesOrdersAndInvoices_AfterRowActivate, which narrows it to one
        /// document by setting RowFilter. It is created once here, so the grid stays bound to the
        /// same view object across reloads.
        /// </summary>
        private DataView m_dvSalesOrderLines = new DataView();
        /// <summary>
        /// Each builder and adapter pair below is replaced every time its grid is loaded. The
        /// builder derives insert, update and delete commands from the adapter's SELECT, and it can
        /// do this only if that SELECT returns the table's key column.
        /// </summary>
        SQLiteCommandBuilder m_builder_OEDhdr;
        SQLiteDataAdapter m_adapter_OEDhdr;
        SQLiteCommandBuilder m_builder_OED_line_item;
        SQLiteDataAdapter m_adapter_OED_line_item;
        SQLiteCommandBuilder m_builder_OED_summary_info;
        SQLiteDataAdapter m_adapter_OED_summary_info;

        private System.Windows.Forms.Button btnConnect;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSalesOrders;
        private System.Windows.Forms.TextBox txtDSN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSQL;
        private System.Windows.Forms.Button btnCreateSimpleTransaction;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageHome;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageSalesOrder;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageAvalara;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageSalesOrderAndInvoices;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridOedLineItem;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridOedHdr;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraComboOEDDate;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridOedSummaryInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolOEDSave;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlOEDLeft;
        private System.Windows.Forms.Panel pnlOEDLeftBottom;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlOEDLeftTop;
        private System.Windows.Forms.Panel pnlOEDRight;
        private System.Windows.Forms.Panel pnlOEDTop;
        private System.Windows.Forms.Button btnSalesOrderAndInvoices;
        private System.Windows.Forms.Button btnConfigruation;
        private System.Windows.Forms.TextBox txtAvalaraResponse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAmount;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageDevelopment;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckBox chkUseLocalTest;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridInvoiceLines;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSalesOrderLines;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridInvoices;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSalesOrdersAndInvoices;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageConfigurtion;
        private System.Windows.Forms.Button btnRunAvalaraTaxComputation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblAvalaraStatus;
        private System.Windows.Forms.Button btnExportToBusinessWorks;
        private System.Windows.Forms.Button btnRefreshInvoicesAndSalesOrders;
        private System.Windows.Forms.Button btnLoadSalesOrderAndInvoices;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabSalesOrdersAndInvoices;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageSalesOrders;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageSalesOrderDebug;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSalesOrdersAndInvoiceLines;
        private System.Windows.Forms.TextBox txtReturnModel;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar2;
        private System.Windows.Forms.Label lblTotals;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.TextBox txtAccountId;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAppName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.RadioButton rdoProduction;
        private System.Windows.Forms.RadioButton rdoSandbox;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bWAccessSalesOrderFileToolStripMenuItem;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.LinkLabel lnkSelectAll;
        private System.Windows.Forms.LinkLabel lnkClearAll;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox txtBWGAccessTempDirectory;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnSaveConfiguration;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Button btnAddNewSalesOrder;
        private System.ComponentModel.IContainer components = null;

        public frmMain()
        {
            InitializeComponent();

            gridOedHdr.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            gridOedLineItem.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            gridOedSummaryInfo.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // The template row at the bottom lets the user add line items. They enter the table as
            // Added rows, and Save writes them with the builder's insert command.
            gridOedLineItem.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;

            // These activation handlers are wired here rather than in the designer. Each one
            // drives the load of the grids that depend on the row just chosen.
            gridOedHdr.AfterRowActivate += new EventHandler(this.GridOedHdr_AfterRowActivate);
            // Summary info is shown as cards, one per row, instead of as a table.
            gridOedSummaryInfo.DisplayLayout.Bands[0].CardView = true;

            gridSalesOrders.AfterRowActivate += new EventHandler(this.GridSalesOrders_AfterRowActivate);
            gridInvoices.AfterRowActivate += new EventHandler(this.GridInvoices_AfterRowActivate);

            gridSalesOrdersAndInvoices.AfterRowActivate += new EventHandler(this.GridSalesOrdersAndInvoices_AfterRowActivate);


        }

        /// <summary>
        /// Filters the shared lines view to the activated document and shows that row's ReturnModel
        /// text. For a Document Id of 1042, the filter becomes "[Document Id] = 1042". The brackets
        /// are needed because the column name contains a space, and the value is compared unquoted
        /// as a number.
        /// </summary>
        private void GridSalesOrdersAndInvoices_AfterRowActivate(object sender, EventArgs e)
        {
            // Any exception, such as no active row or a missing cell, is ignored. Whatever part
            // had already run stays in effect.
            try
            {
                m_dvSalesOrderLines.RowFilter = "[Document Id] = " + gridSalesOrdersAndInvoices.ActiveRow.Cells["Document Id"].Value.ToString();
                txtReturnModel.Text = gridSalesOrdersAndInvoices.ActiveRow.Cells["ReturnModel"].Value.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes the invoice key as a string to the ODBC parameter. There is no try block here, so
        /// a failed query surfaces as an unhandled exception.
        /// </summary>
        private void GridInvoices_AfterRowActivate(object sender, EventArgs e)
        {
            LoadInvoiceLines(gridInvoices.ActiveRow.Cells["SKOEInvoice"].Value.ToString());
        }

        /// <summary>
        /// Both loads use the same key. The invoice lines grid is not touched here, so it keeps its
        /// current rows until an invoice row is activated.
        /// </summary>
        private void GridSalesOrders_AfterRowActivate(object sender, EventArgs e)
        {
            LoadSalesOrderLines(gridSalesOrders.ActiveRow.Cells["SKOESalesOrder"].Value.ToString());
            LoadInvoices(gridSalesOrders.ActiveRow.Cells["SKOESalesOrder"].Value.ToString());

        }
        /// <summary>
        /// Reloading both child grids replaces their DataSource and adapters, so any unsaved edits
        /// in those grids are lost when the user moves to another header row.
        /// </summary>
        private void GridOedHdr_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = gridOedHdr.ActiveRow;
                // IsDataRow skips rows such as group-by rows that carry no record.
                if (activeRow.IsDataRow)
                {
                    // A header that has been added but not yet saved has a DBNull id, so it has no
                    // children to load.
                    if (gridOedHdr.ActiveRow.Cells["id"].Value != DBNull.Value)
                    {

                        LoadGrid_OED_line_item(Convert.ToInt32(gridOedHdr.ActiveRow.Cells["id"].Value));
                        LoadGrid_OED_summary_info(Convert.ToInt32(gridOedHdr.ActiveRow.Cells["id"].Value));
                    }

                }



            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());

            }
        }


        /// <summary>
        /// Sets up the client first, then fills the date combo. The header grid stays empty until a
        /// date is selected.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            SetupAvalaraClient();
            LoadCombo_OEDDates();
        }

        private void lnkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabMain.SelectedTab = pageHome.Tab;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabMain.SelectedTab = pageSalesOrder.Tab;
        }

        /// <summary>
        /// Runs the free-form SQL from txtSQL against the DSN in txtDSN and shows the result in the
        /// sales orders grid. The result must include an SKOESalesOrder column, because
        /// GridSalesOrders_AfterRowActivate reads that cell.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {

                OdbcConnection cn = new OdbcConnection();

                cn.ConnectionString = txtDSN.Text;

                cn.Open();

                System.Data.DataTable dt = new DataTable();
                System.Data.Odbc.OdbcDataAdapter da = new OdbcDataAdapter(txtSQL.Text, cn);
                da.Fill(dt);

                cn.Close();


                // Clears the old binding before the new table is attached.
                gridSalesOrders.DataSource = null;
                gridSalesOrders.DataSource = dt;
                gridSalesOrders.DataBind();


            }
            catch (Exception ex)
            {

                MessageBox.Show("Error connecting: " + Environment.NewLine + ex.ToString());
            }


        }


        /// <summary>
        /// ODBC binds parameters by position, so the name passed to AddWithValue is ignored and the
        /// value fills the single "?". Order lines and invoice lines share OELineItem and are told
        /// apart by FKType, 'O' here and 'I' in LoadInvoiceLines.
        /// </summary>
        void LoadSalesOrderLines(string SKOESalesOrder)
        {


            string query = "SELECT * FROM OELineItem WHERE FKType = 'O' AND FKEntity = ?";

            OdbcConnection cn = new OdbcConnection();

            cn.ConnectionString = txtDSN.Text;

            cn.Open();

            DataTable dt = new DataTable();
            System.Data.Odbc.OdbcDataAdapter da = new OdbcDataAdapter(query, cn);
            da.SelectCommand.Parameters.AddWithValue("@FKEntity", SKOESalesOrder);
            da.Fill(dt);

            cn.Close();


            gridSalesOrderLines.DataSource = null;
            gridSalesOrderLines.DataSource = dt;
            gridSalesOrderLines.DataBind();

        }

        /// <summary>
        /// Lists the invoices whose FKOESalesOrder matches the given order key, again through one
        /// positional parameter.
        /// </summary>
        void LoadInvoices(string SKOESalesOrder)
        {


            string query = "SELECT * FROM OEInvoice WHERE FKOESalesOrder = ?";

            OdbcConnection cn = new OdbcConnection();

            cn.ConnectionString = txtDSN.Text;

            cn.Open();

            DataTable dt = new DataTable();
            System.Data.Odbc.OdbcDataAdapter da = new OdbcDataAdapter(query, cn);
            da.SelectCommand.Parameters.AddWithValue("@FKOESalesOrder", SKOESalesOrder);
            da.Fill(dt);

            cn.Close();


            gridInvoices.DataSource = null;
            gridInvoices.DataSource = dt;
            gridInvoices.DataBind();

        }

        /// <summary>
        /// Same shape as LoadSalesOrderLines, but selects rows with FKType 'I' that belong to the
        /// given invoice.
        /// </summary>
        void LoadInvoiceLines(string SKOEInvoice)
        {


            string query = "SELECT * FROM OELineItem WHERE FKType = 'I' AND FKEntity = ?";

            OdbcConnection cn = new OdbcConnection();

            cn.ConnectionString = txtDSN.Text;

            cn.Open();

            DataTable dt = new DataTable();
            System.Data.Odbc.OdbcDataAdapter da = new OdbcDataAdapter(query, cn);
            da.SelectCommand.Parameters.AddWithValue("@FKEntity", SKOEInvoice);
            da.Fill(dt);

            cn.Close();


            gridInvoiceLines.DataSource = null;
            gridInvoiceLines.DataSource = dt;
            gridInvoiceLines.DataBind();

        }
        /// <summary>
        /// Builds its own sandbox client with inline credentials instead of using m_Client, pings
        /// it, then creates a one-line sales invoice for the amount in txtAmount.
        /// </summary>
        private void btnCreateSimpleTransaction_Click(object sender, EventArgs e)
        {
            try
            {


                var client = new AvaTaxClient("BRIDERA",
                                "1.0",
                                Environment.MachineName,
                                AvaTaxEnvironment.Sandbox
                                ).WithSecurity("YOUR_ACCOUNT_ID", "YOUR_LICENSE_KEY");

                PingResultModel result = client.Ping();

                // authenticated is nullable. If it is null, Value throws, and the general catch
                // below shows that exception in the response box.
                if (result.authenticated.Value)
                {
                    // Console output does not appear anywhere on the form.
                    Console.WriteLine("Success!");
                }


                // Convert.ToDecimal throws FormatException for text that is not a number, and that
                // also ends up in the response box. The line has quantity 1 and is taxed at the
                // single address given.
                var t = new TransactionBuilder(client, "BRIDERA", DocumentType.SalesInvoice, "ABC")
                                .WithAddress(TransactionAddressType.SingleLocation, "123 Main Street", null, null, "Irvine", "CA", "92615", "US")
                                .WithLine(Convert.ToDecimal(txtAmount.Text), 1, "P0000000").Create();

                txtAvalaraResponse.Text = t.ToString();



            }
            catch (AvaTaxError ex1)
            {

                // AvaTaxError has to be caught before Exception, because the compiler rejects a
                // specific catch that follows a general one. This catch shows the service's error
                // details.
                txtAvalaraResponse.Text = ex1.ToString();
            }
            catch (Exception ex)
            {
                txtAvalaraResponse.Text = ex.ToString();
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Resolves the database under the process's working directory, not the executable's
        /// folder, so starting the program from elsewhere points at a different file. A working
        /// directory of X gives "Data Source=X\Database\BWBridge.db;Version=3;" on Windows.
        /// </summary>
        string GetConnectionString()
        {
            string currentDatabaseLocation = Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "Database" + Path.DirectorySeparatorChar + "BWBridge.db";

            string connectionString = string.Format("Data Source={0};Version=3;", currentDatabaseLocation);

            return connectionString;
        }

        /// <summary>
        /// Fill opens and closes the connection itself when it is closed, so no explicit Open is
        /// needed. No adapter is kept, so tables read this way cannot be saved back.
        /// </summary>
        private  DataTable GetData(string sql)
        {
            SQLiteConnection conn = new SQLiteConnection(GetConnectionString());
            DataTable dt = new DataTable();
            SQLiteDataAdapter ad;
            ad = new SQLiteDataAdapter(sql, conn);
            ad.Fill(dt);
            return dt;
        }
        private DataTable GetData_OEDhdr(string sql, string added_date)
        {
            SQLiteConnection conn = new SQLiteConnection(GetConnectionString());
            DataTable dt = new DataTable();

            m_adapter_OEDhdr = new SQLiteDataAdapter(sql, conn);
            m_adapter_OEDhdr.SelectCommand.Parameters.AddWithValue("@added_date", added_date);
            m_builder_OEDhdr = new SQLiteCommandBuilder(m_adapter_OEDhdr);
            m_adapter_OEDhdr.Fill(dt);
            return dt;
        }
        /// <summary>
        /// The caller embeds the header id in the SQL itself. The adapter and builder replace the
        /// previous line-item pair.
        /// </summary>
        private DataTable GetData_OED_line_item(string sql)
        {
            SQLiteConnection conn = new SQLiteConnection(GetConnectionString());
            DataTable dt = new DataTable();

            m_adapter_OED_line_item = new SQLiteDataAdapter(sql, conn);
            m_builder_OED_line_item = new SQLiteCommandBuilder(m_adapter_OED_line_item);
            m_adapter_OED_line_item.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Same pattern for the summary table. Save depends on this adapter matching the table
        /// currently in gridOedSummaryInfo.
        /// </summary>
        private DataTable GetData_OED_summary_info(string sql)
        {
            SQLiteConnection conn = new SQLiteConnection(GetConnectionString());
            DataTable dt = new DataTable();
            m_adapter_OED_summary_info = new SQLiteDataAdapter(sql, conn);
            m_builder_OED_summary_info = new SQLiteCommandBuilder(m_adapter_OED_summary_info);
            m_adapter_OED_summary_info.Fill(dt);
            return dt;
        }



        /// <summary>
        /// Lists each distinct added_date once, newest first. It runs at load and again after Save,
        /// so a date first used by newly saved headers appears in the combo.
        /// </summary>
        void LoadCombo_OEDDates()
        {
            try
            {

                // The display and value members below both name this column, so the combo's Text
                // is the date value itself.
                string query = "SELECT DISTINCT added_date AS added_date FROM OED_hdr ORDER BY added_date DESC";

                DataTable dt = GetData(query);


                ultraComboOEDDate.DataSource = dt;
                ultraComboOEDDate.DisplayMember = "added_date";
                ultraComboOEDDate.ValueMember = "added_date";

                ultraComboOEDDate.DataBind();




            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());

            }


        }

        /// <summary>
        /// Replaces the header grid and its adapter. The child grids keep showing the previous
        /// header's rows until a new header row activates.
        /// </summary>
        void LoadGrid_OEDhdr(string added_date)
        {
            try
            {

                string query = "SELECT * FROM OED_hdr WHERE added_date = @added_date";

                DataTable dt = GetData_OEDhdr(query, added_date);

                gridOedHdr.DataSource = dt;
                gridOedHdr.DataBind();




            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }

        }
        void LoadGrid_OED_line_item(int id)
        {
            try
            {

                // id is an int, so only digits reach the SQL. For id 7 the query ends "WHERE
                // OED_hdr_id = 7".
                string query = "SELECT * FROM OED_line_item WHERE OED_hdr_id = " + id.ToString();

                DataTable dt = GetData_OED_line_item(query);


                gridOedLineItem.DataSource = dt;
                gridOedLineItem.DataBind();




            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());

            }
        }
        void LoadGrid_OED_summary_info(int id)
        {
            try
            {

                // Same id filter as the line items, applied to the summary table.
                string query = "SELECT * FROM OED_summary_info WHERE OED_hdr_id = " + id.ToString();

                DataTable dt = GetData_OED_summary_info(query);


                gridOedSummaryInfo.DataSource = dt;
                gridOedSummaryInfo.DataBind();




            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());

            }
        }
        private void gridOedHdr_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }

        private void ultraComboOEDDate_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
                // RowSelected is subscribed from the combo's layout event rather than from the
                // constructor.
                ultraComboOEDDate.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(UltraComboOEDDate_RowSelected);

        }

        private void UltraComboOEDDate_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            // Uses the combo's Text, which is the added_date string, so it must match the stored
            // value exactly to select any headers.
            LoadGrid_OEDhdr(ultraComboOEDDate.Text);
        }



        /// <summary>
        /// Writes pending grid edits to BWBridge.db in order: header, line items, then summary
        /// info. A grid that has not been loaded yet is skipped, because each adapter field is set
        /// only by its own load.
        /// </summary>
        void Save()
        {

            // Moving focus off the grids and pumping messages lets a cell still in edit mode
            // finish its edit before GetChanges reads the tables.
            ultraComboOEDDate.Focus();
            Application.DoEvents();


            // The loads always bind a DataTable, so this cast holds. If the grid was never loaded,
            // dt is null and this table is skipped.
            DataTable dt = (DataTable)gridOedHdr.DataSource;

            // GetChanges returns null when nothing was edited, and a grid that was never loaded
            // has no table and no adapter, which is why each Update is guarded.
            DataTable changes = dt?.GetChanges();

            if (changes != null)            {
                // The commands are fetched from the builder explicitly just before Update, so they
                // match the SELECT used by the latest load.
                m_adapter_OEDhdr.InsertCommand = m_builder_OEDhdr.GetInsertCommand();
                m_adapter_OEDhdr.UpdateCommand = m_builder_OEDhdr.GetUpdateCommand();
                m_adapter_OEDhdr.DeleteCommand = m_builder_OEDhdr.GetDeleteCommand();
                // Updating the bound table itself accepts each written row, so a second Save
                // does not write it again.
                m_adapter_OEDhdr.Update(dt);
            }

             // The same steps are repeated for the line items, which must be written after their
             // header.
             dt = (DataTable)gridOedLineItem.DataSource;

            changes = dt?.GetChanges();
            if (changes != null)
            {
                m_adapter_OED_line_item.InsertCommand = m_builder_OED_line_item.GetInsertCommand();
                m_adapter_OED_line_item.UpdateCommand = m_builder_OED_line_item.GetUpdateCommand();
                m_adapter_OED_line_item.DeleteCommand = m_builder_OED_line_item.GetDeleteCommand();
                m_adapter_OED_line_item.Update(dt);
            }


             // Summary info is written last, with its own adapter from LoadGrid_OED_summary_info.
             dt = (DataTable)gridOedSummaryInfo.DataSource;

            changes = dt?.GetChanges();

            if (changes != null)            {
                m_adapter_OED_summary_info.InsertCommand = m_builder_OED_summary_info.GetInsertCommand();
                                                    
                m_adapter_OED_summary_info.UpdateCommand = m_builder_OED_summary_info.GetUpdateCommand();
                m_adapter_OED_summary_info.DeleteCommand = m_builder_OED_summary_info.GetDeleteCommand();
                m_adapter_OED_summary_info.Update(dt);
            }



            // Refreshes the date list, so dates on newly inserted headers become selectable.
            LoadCombo_OEDDates();

            MessageBox.Show("Saved.");
        }


        private void toolOEDSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Runs both loads over the picker range, then switches to the sales order and invoices
        /// tab.
        /// </summary>
        private void btnSalesOrderEntry_Click(object sender, EventArgs e)
        {
            LoadSalesQuotes(dateStart.Value, dateEnd.Value);
            LoadSalesQuoteDetail(dateStart.Value, dateEnd.Value);
            tabMain.SelectedTab = pageSalesOrderAndInvoices.Tab;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Every ODBC load reads txtDSN when it runs, so changing the checkbox affects the next
        /// query, not data already shown. The two strings differ only in whether a password is
        /// supplied.
        /// </summary>
        private void chkUseLocalTest_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseLocalTest.Checked)
            {
                txtDSN.Text = "DSN=BWODBC;Uid=MANAGER;Pwd=YOUR_PASSWORD";
            }
            else
            {
                txtDSN.Text = "DSN=BWODBC;Uid=MANAGER;";
            }
        }

        /// <summary>
        /// Loads the documents and their lines over the same picker range. The detail load sets the
        /// shared view that the document grid's activation then filters.
        /// </summary>
        private void btnLoadSalesOrderAndInvoices_Click(object sender, EventArgs e)
        {
            LoadSalesOrdersAndInvoices(dateStart.Value, dateEnd.Value);
            LoadSalesOrdersAndInvoicesDetail(dateStart.Value, dateEnd.Value);
        }


        /// <summary>
        /// Each picker value is reduced to year, month and day and placed in an ODBC date escape.
        /// BETWEEN includes both ends, so every order dated on the start or end day is returned.
        /// Only taxable orders are selected, with lines of Type 6 and FKType 'O'.
        /// </summary>
        void LoadSalesOrdersAndInvoicesDetail(DateTime start, DateTime end)
        {
            string startDate = start.ToString("yyyy-MM-dd");
            string endDate = end.ToString("yyyy-MM-dd");




            // Inside this verbatim string each pair of double quotes is one quote character, so
            // Field13 is the long description wrapped in double quotes. Avalara Tax Calculation
            // starts at 0.00 and Message starts empty for every row.
            string query = @"
                        SELECT QuoteDate AS 'Date'
                        ,'Sales Order Line' AS Document
                        ,SKOESalesOrder AS 'Document Id'
                        ,SKOELineItem  AS 'Document Line Id'
                   		,OELineItem.Description AS 'Item Description'
                        ,OELineItem.OrderQty
                        ,OELineItem.UnitPrice
                        ,OELineItem.IsTaxable
					    ,0.00 AS 'Avalara Tax Calculation'
                        ,'' AS Message

                        -- FIELDS FOR FILE
                        ,'/'                            AS Field0  -- Process Indicator
                        ,'SOLI'                         AS Field1  -- LineIdentifier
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


                        FROM OESalesOrder
                        JOIN OELineItem ON OELineItem.FKEntity = OESalesOrder.SKOESalesOrder
                        WHERE 
						OESalesOrder.IsTaxable = 'T' AND OELineItem.Type = 6 
						AND OELineItem.FKType = 'O'  
                         AND QuoteDate BETWEEN {d'" + startDate + "'} AND {d'" + endDate + @"'} 
                      
                        ";

            OdbcConnection cn = new OdbcConnection();

            cn.ConnectionString = txtDSN.Text;

            cn.Open();

            DataTable dt = new DataTable();
            System.Data.Odbc.OdbcDataAdapter da = new OdbcDataAdapter(query, cn);
            da.Fill(dt);

            dt.TableName = "OELineItem";
            // Assigning the new table to the existing view keeps the grid's binding object the
            // same, and the activation handler filters that view.
            m_dvSalesOrderLines.Table = dt;
            cn.Close();


            gridSalesOrdersAndInvoiceLines.DataSource = null;
            // Binding the view rather than the table is what lets RowFilter decide which lines the
            // grid shows.
            gridSalesOrdersAndInvoiceLines.DataSource = m_dvSalesOrderLines;
            gridSalesOrdersAndInvoiceLines.DataBind();
            Infragistics.Win.UltraWinGrid.UltraGridBand ugb = gridSalesOrdersAndInvoiceLines.DisplayLayout.Bands[0];
            // Column widths are fitted to the rows currently visible, not to every row.
            ugb.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);


            // These column keys must match the aliases in the query above, or the indexer throws.
            ugb.Columns["Message"].CellAppearance.BackColor = Color.LightGray;
            ugb.Columns["Avalara Tax Calculation"].CellAppearance.BackColor = Color.LightBlue;
        }
    }
}
