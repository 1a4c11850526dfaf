/*
 * Loads saved settings for a Sage BusinessWorks company and an Avalara AvaTax account, checks the
 * AvaTax credentials with a ping, and prepares two data tables with the same columns for sales
 * quotes and sales orders, plus a set of temporary file paths. On load, each setting is written
 * into its configuration control and then copied into the matching m_ field, and the environment
 * radio button is set before SetupAvalaraClient runs, because that method reads the radio button.
 * The eight session file paths are created as unique temp files and are deleted at process exit
 * when chkDeleteFilesOnExit is checked. The refresh button hands off to
 * ReadQuotesIntoTaxPreviewGrid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Avalara.AvaTax.RestClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.Misc;

using Infragistics.Win;

namespace BusinessWorksBridge
{
    public partial class frmTaxOptimizer : Form
    {
        #region Variables
        /// <summary>
        /// Built by SetupAvalaraClient from the m_avalara_* fields. If the constructor throws, this
        /// keeps whatever value it held before, which is null on the first call. If the ping fails,
        /// it holds a client even though m_connected_to_avalara is false.
        /// </summary>
        private AvaTaxClient m_Client;
        /// <summary>
        /// Both tables are created by CreateTableStructures with the same 31 columns. They are null
        /// until the Load handler has run.
        /// </summary>
        private DataTable m_dtSalesQuotes;
        private DataTable m_dtSalesOrders;
        /// <summary>
        /// Each view starts with no Table assigned, so it shows no rows until one is set.
        /// </summary>
        private DataView m_dvSalesQuotes = new DataView();
        private DataView m_dvSalesOrders = new DataView();

        /// <summary>
        /// Filled from saved settings on load. The company code is passed to the AvaTaxClient
        /// constructor, and the account id and key are passed to WithSecurity.
        /// </summary>
        private string m_avalara_company_code = "";
        private string m_avalara_company_account_id = "";
        private string m_avalara_company_api_key = "";
        /// <summary>
        /// Set to "SANDBOX" or "PRODUCTION" on load. SetupAvalaraClient does not read this string;
        /// it picks the environment from rdoConfigSandbox.
        /// </summary>
        private string m_avalara_environment = "SANDBOX";

        /// <summary>
        /// These starting codes are replaced on load by the AvalaraDefaultTaxCode,
        /// AvalaraDefaultNonTaxCode and AvalaraDefaultFreightCode settings.
        /// </summary>
        private string m_avalara_default_tax_code = "P0000000";
        private string m_avalara_default_non_tax_code = "ON030000";
        private string m_avalara_default_freight_code = "FR000000";
        /// <summary>
        /// Replaced on load by the Text of cboConfigInvoiceDateOption, which can differ from every
        /// listed item when the saved option matched none of them.
        /// </summary>
        private string m_avalara_invoice_date_option = "Order Date";

        /// <summary>
        /// Passed as the second AvaTaxClient constructor argument in SetupAvalaraClient.
        /// TestAvalaraClient passes "1.0" in that position instead.
        /// </summary>
        private string m_avalara_client_version_tracker_code = "YOUR_AVALARA_CLIENT_TRACKER_CODE";

        /// <summary>
        /// Becomes true only after a ping whose authenticated value is true. Every failure path in
        /// SetupAvalaraClient sets it back to false.
        /// </summary>
        private bool m_connected_to_avalara = false;
        DocType m_current_docType = DocType.Quote;
        /// <summary>
        /// This default path is replaced on load by the SageBWGAccessExe setting.
        /// </summary>
        string m_bwgaccess_exe_file = @"C:\Sage\BWProg\BWGAccess.exe";

        string m_temp_directory_path = "";

        /// <summary>
        /// Replaced on load by the SageCompany setting.
        /// </summary>
        string m_sage_company_name = "Sample";
        /// <summary>
        /// These eight paths are empty until load, which makes each one a unique temp file.
        /// CleanTempFiles deletes exactly these paths.
        /// </summary>
        string m_sage_export_QUOTE_file_name = "";
        string m_sage_export_SALESORDER_file_name = "";
        string m_sage_import_QUOTE_file_name = "";
        string m_sage_import_SALESORDER_file_name = "";

        string m_temp_directory_export_ctl_file_path = "";
        string m_temp_directory_export_err_file_path = "";
        string m_temp_directory_import_ctl_file_path = "";
        string m_temp_directory_import_err_file_path = "";

        // Sales Quote ---------------------------------------------------------------------------------------------
        //Document BODY
        string header_company = "";
        /// <summary>
        /// These are form-level fields, so a value set by one method stays visible to later calls
        /// until something overwrites it.
        /// </summary>
        string header_sage_id = "";
        string header_description = "";
        string header_order_date = "";
        string header_required_date = "";
        string header_release_date = "";
        string header_invoice_date = "";
        string header_document_id = "";

        //Document DETAIL LINE
        bool bValidHeader = false;

        /// <summary>
        /// Form-level counters that start at zero and are shared by every method of the form.
        /// </summary>
        int GridId = 0;
        int line_number = 0;

        /// <summary>
        /// Fully qualified AvaTax REST client types, held at form scope like the header fields
        /// above.
        /// </summary>
        Avalara.AvaTax.RestClient.TransactionBuilder avalara_transaction;
        Avalara.AvaTax.RestClient.TransactionModel avalara_trx_model;

        /// <summary>
        /// Created and shown topmost during load. The reference is kept on the form after Show
        /// returns.
        /// </summary>
        private frmSplash m_frmSplash;

        DataRow dr;

        #endregion Variables

        private DataTable m_dtAvalaraTransactions;
        private DataView m_dvAvalaraTransactions = new DataView();

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private UltraGrid gridTaxPreviewQuotes;
        private LinkLabel lnkClearAll;
        private LinkLabel lnkSelectAll;
        private Button btnRefreshInvoicesAndSalesOrders;
        private Button btnUpdateSage;
        private Button btnRunAvalaraTaxAPI;
        private Label lblAvalaraStatus;
        private ComboBox cboDisplayFormatQuotes;
        private Label label1;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl pageSaleQuotes;
        private UltraTabPageControl pageConfig;
        private Button btnLaunchBWGAccess;
        private Button btnCreateControlFile_Export;
        private TextBox txtShellCommand;
        private Button btnCreateControlFile_Import;
        private Button btnLaunchBWGAccessImport;
        private Button btnReadImportErrors;
        private Button btnReadExportErrors;
        private Label label2;
        private Button btnGenerateAvalaraSalesInvoice;
        private Button btnDeleteAvalaraSalesInvoice;
        private UltraTabPageControl ultraTabPageControl1;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox5;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button btnAvalaraAPICreateTrans;
        private GroupBox groupBox4;
        private Button btnAvalaraAPICreateTransactionModel;
        private Button btnAvalaraAPIBaseReference;
        private UltraTabPageControl ultraTabPageControl2;
        private Panel panel2;
        private Button btnLoadAvalaraCompanyTransactions;
        private UltraGrid gridAvalaraTransactions;
        private TextBox txtConfigSageCompanyName;
        private Label label4;
        private TextBox txtConfigBWGAccessFile;
        private Label label3;
        private Button btnSaveConfiguration;
        private UltraTabControl tabQuotesAndSalesOrders;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl pagesQuotes;
        private UltraTabPageControl pageSalesOrderOld;
        private Panel panel1;
        private UltraGrid gridDocumentSalesOrders;
        private Panel panel3;
        private Button btnMainGetSalesOrders;
        private Label label5;
        private ComboBox cboDisplayFormatSalesOrder;
        private Button btnPerformAvalaraAction;
        private Label label6;
        private ComboBox cboAvalaraAction;
        private UltraProgressBar ultraProgressBar1;
        private UltraGroupBox ultraGroupBox1;
        private UltraGroupBox ultraGroupBox2;
        private LinkLabel linkLabel2;
        private RadioButton rdoConfigProduction;
        private RadioButton rdoConfigSandbox;
        private Label label18;
        private TextBox txtConfigLicenseKey;
        private TextBox txtConfigCompanyCode;
        private Label label17;
        private Label label16;
        private TextBox txtConfigAccountId;
        private Label label15;
        private Button btnSelectBWGAccessFile;
        private Panel panel4;
        private LinkLabel lnkHelp;
        private LinkLabel lnkCustomDevelopmentNeeds;
        private Timer timer1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem brideRaToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem supportToolStripMenuItem;
        private ToolStripMenuItem consultingServicesToolStripMenuItem;
        private Label lblCopyright;
        private Button btnMainGetAvalaraTax_SalesOrders;
        private Panel pnlAvalaraActions;
        private Panel panel5;
        private Label label8;
        private ComboBox cboSageAction;
        private Button btnPerformSageAction;
        private UltraTabPageControl pageSalesOrders;
        private UltraGrid gridTaxPreviewSalesOrders;
        private Label lblMessages;
        private Button btnOpenAvalaraWebsite;
        private UltraGroupBox ultraGroupBox3;
        private TextBox txtConfigDefaultNonTaxCode;
        private Label label9;
        private TextBox txtConfigDefaultTaxCode;
        private Label label10;
        private UltraTabPageControl ultraTabPageControl3;
        private TextBox txtDebug;
        private CheckBox chkDeleteFilesOnExit;
        private TextBox txtConfigDefaultFreightCode;
        private Label label7;
        private Label label11;
        private ComboBox cboConfigInvoiceDateOption;
        #endregion Controls

        #region Constructors
        /// <summary>
        /// The handlers are attached after InitializeComponent because that call creates
        /// lblCopyright. Subscribing to the static ProcessExit event keeps this form reachable
        /// until the process ends.
        /// </summary>
        public frmTaxOptimizer()
        {
            InitializeComponent();

            AppDomain.CurrentDomain.ProcessExit += AppDomain_ProcessExit;
            this.lblCopyright.DoubleClick += LblCopyright_DoubleClick;
        }
        #endregion Constructors

        #region Avalara
        /// <summary>
        /// Builds a client for the environment chosen by rdoConfigSandbox from the stored fields,
        /// not the text boxes. It then pings the service and records the outcome in
        /// m_connected_to_avalara and lblAvalaraStatus. Errors are reported in a message box rather
        /// than thrown. Example: if ping returns a null authenticated value, .Value throws
        /// InvalidOperationException, the general catch shows it, and the flag stays false.
        /// </summary>
        private void SetupAvalaraClient()
        {
            try
            {
                if (rdoConfigSandbox.Checked)
                {
                    m_Client = new AvaTaxClient(m_avalara_company_code, m_avalara_client_version_tracker_code, Environment.MachineName, AvaTaxEnvironment.Sandbox).WithSecurity(m_avalara_company_account_id, m_avalara_company_api_key);
                }
                else
                {
                    m_Client = new AvaTaxClient(m_avalara_company_code, m_avalara_client_version_tracker_code, Environment.MachineName, AvaTaxEnvironment.Production).WithSecurity(m_avalara_company_account_id, m_avalara_company_api_key);
                }

                PingResultModel pingResult = m_Client.Ping();
                // authenticated is a nullable bool. A null value throws here, and the throw is
                // handled by the catch blocks below.
                if (pingResult.authenticated.Value)
                {
                    m_connected_to_avalara = true;
                    lblAvalaraStatus.Text = "Client Connected to Avalara Sucessfully";
                    Console.WriteLine("Success!");
                }
                else
                {
                    m_connected_to_avalara = false;
                    lblAvalaraStatus.Text = "Unable to connect to Avalara";
                }
            }
            catch (AvaTaxError avaTaxError)
            {
                m_connected_to_avalara = false;
                ErrorResult errorResult = avaTaxError.error;
                MessageBox.Show(errorResult.error.message);
            }
            catch (Exception ex)
            {
                m_connected_to_avalara = false;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the values currently typed on the configuration tab without changing m_Client,
        /// the m_ fields or the status label. It still reads rdoConfigSandbox for the environment.
        /// Any exception, whether AvaTax or network, returns false, so the caller cannot tell an
        /// invalid key from an unreachable service.
        /// </summary>
        private bool TestAvalaraClient()
        {
            try
            {
                AvaTaxClient testClient;
                if (rdoConfigSandbox.Checked)
                {
                    testClient = new AvaTaxClient(txtConfigCompanyCode.Text, "1.0", Environment.MachineName, AvaTaxEnvironment.Sandbox).WithSecurity(txtConfigAccountId.Text, txtConfigLicenseKey.Text);
                }
                else
                {
                    testClient = new AvaTaxClient(txtConfigCompanyCode.Text, "1.0", Environment.MachineName, AvaTaxEnvironment.Production).WithSecurity(txtConfigAccountId.Text, txtConfigLicenseKey.Text);
                }

                PingResultModel pingResult = testClient.Ping();
                if (pingResult.authenticated.Value)
                {
                    return true;
                }
                return false;
            }
            catch (AvaTaxError)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Avalara

        #region Form Events
        /// <summary>
        /// Toggles the visibility of the tab at index 4, the fifth tab of ultraTabControl1. Each
        /// double-click flips its current state.
        /// </summary>
        private void LblCopyright_DoubleClick(object sender, EventArgs e)
        {
            if (!this.ultraTabControl1.Tabs[4].Visible)
            {
                this.ultraTabControl1.Tabs[4].Visible = true;
            }
            else
            {
                this.ultraTabControl1.Tabs[4].Visible = false;
            }
        }

        private string GetVersion()
        {
            try
            {

                System.Reflection.Assembly assemblyInfo = System.Reflection.Assembly.GetExecutingAssembly();

                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(assemblyInfo.Location);

                // If FileVersion is null, the concatenation still succeeds and yields just "v".
                return "v" + myFileVersionInfo.FileVersion;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Runs on the ProcessExit event and decides whether to clean up by the checkbox state at
        /// that moment, not its state at startup.
        /// </summary>
        private void AppDomain_ProcessExit(object sender, EventArgs e)
        {
            if (chkDeleteFilesOnExit.Checked)
            {
                CleanTempFiles();
            }
        }

        /// <summary>
        /// Deletes the eight session files, whether or not they were ever written. Paths that are
        /// still empty because load never ran are skipped, since File.Exists returns false for an
        /// empty string.
        /// </summary>
        private void CleanTempFiles()
        {
            DeleteFile(m_sage_export_QUOTE_file_name);
            DeleteFile(m_sage_export_SALESORDER_file_name);
            DeleteFile(m_sage_import_QUOTE_file_name);
            DeleteFile(m_sage_import_SALESORDER_file_name);

            DeleteFile(m_temp_directory_export_ctl_file_path);
            DeleteFile(m_temp_directory_export_err_file_path);
            DeleteFile(m_temp_directory_import_ctl_file_path);
            DeleteFile(m_temp_directory_import_err_file_path);
        }
        /// <summary>
        /// Deletes the file if it exists and swallows every error. For example, a file locked by
        /// another process silently stays on disk.
        /// </summary>
        private void DeleteFile(string file_path)
        {
            try
            {
                if (System.IO.File.Exists(file_path))
                {
                    System.IO.File.Delete(file_path);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shows the splash and starts timer1. It then loads the saved settings into the controls
        /// and fields, connects to AvaTax, builds the tables, selects the first item in three
        /// combos, and creates the session temp files. Connection failure does not stop loading; it
        /// only sets a message.
        /// </summary>
        private void frmTaxOptimizer_Load(object sender, EventArgs e)
        {
            this.Text = "BW Tax Pro " + GetVersion();

            #region Splash Screen
            m_frmSplash = new frmSplash();
            m_frmSplash.TopMost = true;
            m_frmSplash.Show();
            #endregion Splash Screen

            // Started right after the splash is shown, before the slower settings and connection
            // work below.
            timer1.Start();

            //set the configuration default values
            this.txtConfigSageCompanyName.Text = Properties.Settings.Default["SageCompany"].ToString();
            // Each setting goes into its control first, and the m_ fields below are copied from
            // the controls, so the controls and fields agree once load finishes.
            this.txtConfigBWGAccessFile.Text = Properties.Settings.Default["SageBWGAccessExe"].ToString();
            this.txtConfigCompanyCode.Text = Properties.Settings.Default["AvalaraCompanyCode"].ToString();
            this.txtConfigAccountId.Text = Properties.Settings.Default["AvalaraAccountId"].ToString();
            this.txtConfigLicenseKey.Text = Properties.Settings.Default["AvalaraLicenseKey"].ToString();
            this.txtConfigDefaultTaxCode.Text = Properties.Settings.Default["AvalaraDefaultTaxCode"].ToString();
            this.txtConfigDefaultNonTaxCode.Text = Properties.Settings.Default["AvalaraDefaultNonTaxCode"].ToString();
            this.txtConfigDefaultFreightCode.Text = Properties.Settings.Default["AvalaraDefaultFreightCode"].ToString();
            // IndexOf returns -1 when the saved text is not one of the combo's items. Setting
            // SelectedIndex to -1 leaves no item selected.
            this.cboConfigInvoiceDateOption.SelectedIndex = this.cboConfigInvoiceDateOption.Items.IndexOf(Properties.Settings.Default["AvalaraInvoiceDateOption"].ToString());

            // These copies are the values the rest of the form uses. Editing a text box later does
            // not update them by itself.
            m_sage_company_name = this.txtConfigSageCompanyName.Text;
            m_bwgaccess_exe_file = this.txtConfigBWGAccessFile.Text;
            m_avalara_company_code = this.txtConfigCompanyCode.Text;
            m_avalara_company_account_id = this.txtConfigAccountId.Text;
            m_avalara_company_api_key = this.txtConfigLicenseKey.Text;
            m_avalara_default_tax_code = this.txtConfigDefaultTaxCode.Text;
            m_avalara_default_non_tax_code = this.txtConfigDefaultNonTaxCode.Text;
            m_avalara_default_freight_code = this.txtConfigDefaultFreightCode.Text;
            m_avalara_invoice_date_option = this.cboConfigInvoiceDateOption.Text;

            // The comparison is case-insensitive through ToUpper, so "sandbox" and "Sandbox" both
            // select the sandbox. Any other value, including an empty string, selects production.
            if (Properties.Settings.Default["AvalaraEnvironment"].ToString().ToUpper() == "SANDBOX")
            {
                this.rdoConfigSandbox.Checked = true;
                m_avalara_environment = "SANDBOX";
            }
            else
            {
                this.rdoConfigProduction.Checked = true;
                m_avalara_environment = "PRODUCTION";
            }

            // Must follow the radio button assignment above, because SetupAvalaraClient chooses
            // the environment from rdoConfigSandbox.Checked.
            SetupAvalaraClient();
            // Loading continues when the connection fails. The user is pointed to the
            // configuration fields through lblMessages.
            if (!m_connected_to_avalara)
            {
                lblMessages.Text = "You are not connected to Avalara. Please enter configuration information before performing this action.";
            }

            // The tables are built here so they exist before any later code fills them.
            CreateTableStructures();

            // Selects the first item in each of the three combos. Setting SelectedIndex to 0 on a
            // combo with no items throws ArgumentOutOfRangeException.
            this.cboDisplayFormatQuotes.SelectedIndex = 0;
            this.cboDisplayFormatSalesOrder.SelectedIndex = 0;
            this.cboSageAction.SelectedIndex = 0;

            //manual file structures -------------------------------------------------------
            m_temp_directory_path = System.Windows.Forms.Application.StartupPath + @"\temp";

            m_sage_export_QUOTE_file_name = m_temp_directory_path + @"\QuotesExported.txt";
            m_sage_export_SALESORDER_file_name = m_temp_directory_path + @"\SalesOrdersExported.txt";
            m_sage_import_QUOTE_file_name = m_temp_directory_path + @"\QuotesForImport.txt";
            m_sage_import_SALESORDER_file_name = m_temp_directory_path + @"\SalesOrdersForImport.txt";

            m_temp_directory_export_ctl_file_path = m_temp_directory_path + @"\ExportCommandScript.ctl";
            m_temp_directory_export_err_file_path = m_temp_directory_path + @"\ExportCommandScript.err";
            m_temp_directory_import_ctl_file_path = m_temp_directory_path + @"\ImportCommandScript.ctl";
            m_temp_directory_import_err_file_path = m_temp_directory_path + @"\ImportCommandScript.err";
            //----------------------------------------------------------------------------------- 

            //Get Temp Directory
            m_temp_directory_path = Path.GetTempPath();

            //Create Temp files
            m_sage_export_QUOTE_file_name = Path.GetTempFileName();
            // Each Path.GetTempFileName call, here and in the line above, creates a new zero-byte
            // file with a unique name in the user's temp folder and returns its full path. That
            // gives eight distinct files per session.
            m_sage_export_SALESORDER_file_name = Path.GetTempFileName();
            m_sage_import_QUOTE_file_name = Path.GetTempFileName();
            m_sage_import_SALESORDER_file_name = Path.GetTempFileName();
            m_temp_directory_export_ctl_file_path = Path.GetTempFileName();
            m_temp_directory_export_err_file_path = Path.GetTempFileName();
            m_temp_directory_import_ctl_file_path = Path.GetTempFileName();
            m_temp_directory_import_err_file_path = Path.GetTempFileName();

            // Records where this session's files live, so they can be found in txtDebug while the
            // app runs.
            this.txtDebug.Text += "Session File Names and Locations";
            this.txtDebug.Text += "-----------------------------------------------------" + Environment.NewLine;
            this.txtDebug.Text += "Temp Path=" + m_temp_directory_path + Environment.NewLine;
            this.txtDebug.Text += "Export Quote File Path=" + m_sage_export_QUOTE_file_name + Environment.NewLine;
            this.txtDebug.Text += "Export Sales Order File Path=" + m_sage_export_SALESORDER_file_name + Environment.NewLine;
            this.txtDebug.Text += "Import Quote File Path=" + m_sage_import_QUOTE_file_name + Environment.NewLine;
            this.txtDebug.Text += "Import Sales Order File Path=" + m_sage_import_SALESORDER_file_name + Environment.NewLine;
            this.txtDebug.Text += "Export ctl File Path=" + m_temp_directory_export_ctl_file_path + Environment.NewLine;
            this.txtDebug.Text += "Export err File Path=" + m_temp_directory_export_err_file_path + Environment.NewLine;
            this.txtDebug.Text += "Import ctl File Path=" + m_temp_directory_import_ctl_file_path + Environment.NewLine;
            this.txtDebug.Text += "Import err File Path=" + m_temp_directory_import_err_file_path + Environment.NewLine;

            // Creates the temp folder if it does not exist.
            if (!Directory.Exists(m_temp_directory_path))
            {
                Directory.CreateDirectory(m_temp_directory_path);
            }
        }

        /// <summary>
        /// Builds the quote and sales order tables with identical column lists, names and types.
        /// Values stored later must match these types. Date and Invoice Date hold DateTime or
        /// DBNull; Qty, Price, Amount, Tax and Avalara Tax hold decimal. Adding or renaming a
        /// column in one list without the other makes the two tables differ.
        /// </summary>
        private void CreateTableStructures()
        {
            m_dtSalesOrders = new DataTable();

            // GridId is an int and Select is a bool. Sage Id and Line # are Int32.
            m_dtSalesOrders.Columns.Add(new DataColumn("GridId", typeof(int)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Select", typeof(bool)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Document", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Type", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Company", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Sage Id", typeof(Int32)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Document Id", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Avalara Status", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Date", typeof(DateTime)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Invoice Date", typeof(DateTime)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Description", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Line #", typeof(Int32)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Item Code", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Line Description", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Qty", typeof(decimal)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Price", typeof(decimal)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Amount", typeof(decimal)));
            m_dtSalesOrders.Columns.Add(new DataColumn("IsTaxable", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Tax", typeof(decimal)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Avalara Tax", typeof(decimal)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To Address1", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To Address2", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To Address3", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To City", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To State", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To Zip", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Ship To Country", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("Message", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("ReturnModel", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("AvalaraTxnCode", typeof(string)));
            m_dtSalesOrders.Columns.Add(new DataColumn("AvalaraUrl", typeof(string)));

            // Called on a table that has columns but no rows yet.
            m_dtSalesOrders.AcceptChanges();


            // Same 31 columns in the same order as m_dtSalesOrders.
            m_dtSalesQuotes = new DataTable();

            m_dtSalesQuotes.Columns.Add(new DataColumn("GridId", typeof(int)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Select", typeof(bool)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Document", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Type", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Company", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Sage Id", typeof(Int32)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Document Id", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Avalara Status", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Date", typeof(DateTime)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Invoice Date", typeof(DateTime)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Description", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Line #", typeof(Int32)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Item Code", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Line Description", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Qty", typeof(decimal)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Price", typeof(decimal)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Amount", typeof(decimal)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("IsTaxable", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Tax", typeof(decimal)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Avalara Tax", typeof(decimal)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To Address1", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To Address2", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To Address3", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To City", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To State", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To Zip", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Ship To Country", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("Message", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("ReturnModel", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("AvalaraTxnCode", typeof(string)));
            m_dtSalesQuotes.Columns.Add(new DataColumn("AvalaraUrl", typeof(string)));

            m_dtSalesQuotes.AcceptChanges();

        }
        #endregion Form Events

        #region Buttons
        /// <summary>
        /// Reloads the quotes by calling ReadQuotesIntoTaxPreviewGrid.
        /// </summary>
        private void btnRefreshInvoicesAndSalesOrders_Click(object sender, EventArgs e)
        {
            ReadQuotesIntoTaxPreviewGrid();
        }
        #endregion Buttons
    }
}
