namespace BusinessWorksBridge
{
    partial class frmTaxOptimizer
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.pageSaleQuotes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabQuotesAndSalesOrders = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pagesQuotes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridTaxPreviewQuotes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pageSalesOrders = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridTaxPreviewSalesOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pageSalesOrderOld = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridDocumentSalesOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cboDisplayFormatSalesOrder = new System.Windows.Forms.ComboBox();
            this.btnMainGetSalesOrders = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSageAction = new System.Windows.Forms.ComboBox();
            this.btnPerformSageAction = new System.Windows.Forms.Button();
            this.pnlAvalaraActions = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cboAvalaraAction = new System.Windows.Forms.ComboBox();
            this.btnPerformAvalaraAction = new System.Windows.Forms.Button();
            this.btnMainGetAvalaraTax_SalesOrders = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboDisplayFormatQuotes = new System.Windows.Forms.ComboBox();
            this.lnkSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnkClearAll = new System.Windows.Forms.LinkLabel();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblMessages = new System.Windows.Forms.Label();
            this.lblAvalaraStatus = new System.Windows.Forms.Label();
            this.pageConfig = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConfigSageCompanyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtConfigBWGAccessFile = new System.Windows.Forms.TextBox();
            this.btnSelectBWGAccessFile = new System.Windows.Forms.Button();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtConfigCompanyCode = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtConfigAccountId = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtConfigLicenseKey = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rdoConfigSandbox = new System.Windows.Forms.RadioButton();
            this.rdoConfigProduction = new System.Windows.Forms.RadioButton();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtConfigDefaultTaxCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtConfigDefaultNonTaxCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtConfigDefaultFreightCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboConfigInvoiceDateOption = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSaveConfiguration = new System.Windows.Forms.Button();
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.lnkCustomDevelopmentNeeds = new System.Windows.Forms.LinkLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCreateControlFile_Export = new System.Windows.Forms.Button();
            this.btnLaunchBWGAccess = new System.Windows.Forms.Button();
            this.btnReadExportErrors = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCreateControlFile_Import = new System.Windows.Forms.Button();
            this.btnLaunchBWGAccessImport = new System.Windows.Forms.Button();
            this.btnReadImportErrors = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnRefreshInvoicesAndSalesOrders = new System.Windows.Forms.Button();
            this.btnUpdateSage = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnGenerateAvalaraSalesInvoice = new System.Windows.Forms.Button();
            this.btnDeleteAvalaraSalesInvoice = new System.Windows.Forms.Button();
            this.btnRunAvalaraTaxAPI = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtShellCommand = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnAvalaraAPIBaseReference = new System.Windows.Forms.Button();
            this.btnAvalaraAPICreateTrans = new System.Windows.Forms.Button();
            this.btnAvalaraAPICreateTransactionModel = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnOpenAvalaraWebsite = new System.Windows.Forms.Button();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridAvalaraTransactions = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLoadAvalaraCompanyTransactions = new System.Windows.Forms.Button();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.chkDeleteFilesOnExit = new System.Windows.Forms.CheckBox();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brideRaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultingServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pageSaleQuotes.SuspendLayout();
            this.tabQuotesAndSalesOrders.SuspendLayout();
            this.pagesQuotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxPreviewQuotes)).BeginInit();
            this.pageSalesOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxPreviewSalesOrders)).BeginInit();
            this.pageSalesOrderOld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentSalesOrders)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlAvalaraActions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pageConfig.SuspendLayout();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraGroupBox3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvalaraTransactions)).BeginInit();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabControl1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageSaleQuotes
            // 
            this.pageSaleQuotes.Controls.Add(this.tabQuotesAndSalesOrders);
            this.pageSaleQuotes.Controls.Add(this.ultraProgressBar1);
            this.pageSaleQuotes.Controls.Add(this.lblMessages);
            this.pageSaleQuotes.Controls.Add(this.lblAvalaraStatus);
            this.pageSaleQuotes.Controls.Add(this.panel1);
            this.pageSaleQuotes.Controls.Add(this.pnlAvalaraActions);
            this.pageSaleQuotes.Controls.Add(this.panel5);
            this.pageSaleQuotes.Name = "pageSaleQuotes";
            // 
            // tabQuotesAndSalesOrders
            // 
            this.tabQuotesAndSalesOrders.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabQuotesAndSalesOrders.Controls.Add(this.pagesQuotes);
            this.tabQuotesAndSalesOrders.Controls.Add(this.pageSalesOrders);
            this.tabQuotesAndSalesOrders.Controls.Add(this.pageSalesOrderOld);
            this.tabQuotesAndSalesOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabQuotesAndSalesOrders.Name = "tabQuotesAndSalesOrders";
            this.tabQuotesAndSalesOrders.SharedControlsPage = this.ultraTabSharedControlsPage2;
            ultraTab6.Key = "Quotes";
            ultraTab6.TabPage = this.pagesQuotes;
            ultraTab6.Text = "Quotes";
            ultraTab7.Key = "SalesOrders";
            ultraTab7.TabPage = this.pageSalesOrders;
            ultraTab7.Text = "Sales Orders";
            ultraTab8.Key = "SalesOrderOld";
            ultraTab8.TabPage = this.pageSalesOrderOld;
            ultraTab8.Text = "Sales Order Documents";
            ultraTab8.Visible = false;
            this.tabQuotesAndSalesOrders.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6,
            ultraTab7,
            ultraTab8});
            this.tabQuotesAndSalesOrders.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabQuotesAndSalesOrders_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // pagesQuotes
            // 
            this.pagesQuotes.Controls.Add(this.gridTaxPreviewQuotes);
            this.pagesQuotes.Name = "pagesQuotes";
            // 
            // gridTaxPreviewQuotes
            // 
            this.gridTaxPreviewQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxPreviewQuotes.Name = "gridTaxPreviewQuotes";
            // 
            // pageSalesOrders
            // 
            this.pageSalesOrders.Controls.Add(this.gridTaxPreviewSalesOrders);
            this.pageSalesOrders.Name = "pageSalesOrders";
            // 
            // gridTaxPreviewSalesOrders
            // 
            this.gridTaxPreviewSalesOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxPreviewSalesOrders.Name = "gridTaxPreviewSalesOrders";
            // 
            // pageSalesOrderOld
            // 
            this.pageSalesOrderOld.Controls.Add(this.gridDocumentSalesOrders);
            this.pageSalesOrderOld.Controls.Add(this.panel3);
            this.pageSalesOrderOld.Name = "pageSalesOrderOld";
            // 
            // gridDocumentSalesOrders
            // 
            this.gridDocumentSalesOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDocumentSalesOrders.Name = "gridDocumentSalesOrders";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.cboDisplayFormatSalesOrder);
            this.panel3.Controls.Add(this.btnMainGetSalesOrders);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1000, 32);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 9);
            this.label5.Name = "label5";
            this.label5.Text = "Display:";
            // 
            // cboDisplayFormatSalesOrder
            // 
            this.cboDisplayFormatSalesOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayFormatSalesOrder.Items.AddRange(new object[] {
            "Show Sales Orders",
            "Show Sales Orders with Line Items",
            "Show Debug"});
            this.cboDisplayFormatSalesOrder.Location = new System.Drawing.Point(130, 5);
            this.cboDisplayFormatSalesOrder.Name = "cboDisplayFormatSalesOrder";
            this.cboDisplayFormatSalesOrder.Size = new System.Drawing.Size(250, 21);
            this.cboDisplayFormatSalesOrder.SelectedIndexChanged += new System.EventHandler(this.cboDisplayFormatSalesOrder_SelectedIndexChanged);
            // 
            // btnMainGetSalesOrders
            // 
            this.btnMainGetSalesOrders.Location = new System.Drawing.Point(390, 4);
            this.btnMainGetSalesOrders.Name = "btnMainGetSalesOrders";
            this.btnMainGetSalesOrders.Text = "Load";
            this.btnMainGetSalesOrders.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.cboSageAction);
            this.panel5.Controls.Add(this.btnPerformSageAction);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1000, 32);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 9);
            this.label8.Name = "label8";
            this.label8.Text = "Accounting action:";
            // 
            // cboSageAction
            // 
            this.cboSageAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSageAction.Items.AddRange(new object[] {
            "Load Sage Quotes",
            "Load Sage Sales Orders",
            "Save data back to Sage"});
            this.cboSageAction.Location = new System.Drawing.Point(130, 5);
            this.cboSageAction.Name = "cboSageAction";
            this.cboSageAction.Size = new System.Drawing.Size(250, 21);
            this.cboSageAction.SelectedIndexChanged += new System.EventHandler(this.cboSageAction_SelectedIndexChanged);
            // 
            // btnPerformSageAction
            // 
            this.btnPerformSageAction.Location = new System.Drawing.Point(390, 4);
            this.btnPerformSageAction.Name = "btnPerformSageAction";
            this.btnPerformSageAction.Text = "Run";
            this.btnPerformSageAction.Click += new System.EventHandler(this.btnPerformSageAction_Click);
            // 
            // pnlAvalaraActions
            // 
            this.pnlAvalaraActions.Controls.Add(this.label6);
            this.pnlAvalaraActions.Controls.Add(this.cboAvalaraAction);
            this.pnlAvalaraActions.Controls.Add(this.btnPerformAvalaraAction);
            this.pnlAvalaraActions.Controls.Add(this.btnMainGetAvalaraTax_SalesOrders);
            this.pnlAvalaraActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAvalaraActions.Name = "pnlAvalaraActions";
            this.pnlAvalaraActions.Size = new System.Drawing.Size(1000, 32);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 9);
            this.label6.Name = "label6";
            this.label6.Text = "Tax action:";
            // 
            // cboAvalaraAction
            // 
            this.cboAvalaraAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAvalaraAction.Location = new System.Drawing.Point(130, 5);
            this.cboAvalaraAction.Name = "cboAvalaraAction";
            this.cboAvalaraAction.Size = new System.Drawing.Size(250, 21);
            this.cboAvalaraAction.SelectedIndexChanged += new System.EventHandler(this.cboAvalaraAction_SelectedIndexChanged);
            // 
            // btnPerformAvalaraAction
            // 
            this.btnPerformAvalaraAction.Location = new System.Drawing.Point(390, 4);
            this.btnPerformAvalaraAction.Name = "btnPerformAvalaraAction";
            this.btnPerformAvalaraAction.Text = "Run";
            this.btnPerformAvalaraAction.Click += new System.EventHandler(this.btnPerformAvalaraAction_Click);
            // 
            // btnMainGetAvalaraTax_SalesOrders
            // 
            this.btnMainGetAvalaraTax_SalesOrders.Location = new System.Drawing.Point(470, 4);
            this.btnMainGetAvalaraTax_SalesOrders.Name = "btnMainGetAvalaraTax_SalesOrders";
            this.btnMainGetAvalaraTax_SalesOrders.Text = "Get tax";
            this.btnMainGetAvalaraTax_SalesOrders.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboDisplayFormatQuotes);
            this.panel1.Controls.Add(this.lnkSelectAll);
            this.panel1.Controls.Add(this.lnkClearAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 32);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Display:";
            // 
            // cboDisplayFormatQuotes
            // 
            this.cboDisplayFormatQuotes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayFormatQuotes.Items.AddRange(new object[] {
            "Standard",
            "Show Line Items",
            "Show Debug"});
            this.cboDisplayFormatQuotes.Location = new System.Drawing.Point(130, 5);
            this.cboDisplayFormatQuotes.Name = "cboDisplayFormatQuotes";
            this.cboDisplayFormatQuotes.Size = new System.Drawing.Size(250, 21);
            this.cboDisplayFormatQuotes.SelectedIndexChanged += new System.EventHandler(this.cboDisplayFormatQuotes_SelectedIndexChanged);
            // 
            // lnkSelectAll
            // 
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.Location = new System.Drawing.Point(390, 9);
            this.lnkSelectAll.Name = "lnkSelectAll";
            this.lnkSelectAll.Text = "Select all";
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // lnkClearAll
            // 
            this.lnkClearAll.AutoSize = true;
            this.lnkClearAll.Location = new System.Drawing.Point(470, 9);
            this.lnkClearAll.Name = "lnkClearAll";
            this.lnkClearAll.Text = "Clear all";
            this.lnkClearAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearAll_LinkClicked);
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Visible = false;
            // 
            // lblMessages
            // 
            this.lblMessages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMessages.Name = "lblMessages";
            // 
            // lblAvalaraStatus
            // 
            this.lblAvalaraStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAvalaraStatus.Name = "lblAvalaraStatus";
            // 
            // pageConfig
            // 
            this.pageConfig.Controls.Add(this.panel4);
            this.pageConfig.Controls.Add(this.ultraGroupBox3);
            this.pageConfig.Controls.Add(this.ultraGroupBox2);
            this.pageConfig.Controls.Add(this.ultraGroupBox1);
            this.pageConfig.Name = "pageConfig";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.txtConfigSageCompanyName);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.txtConfigBWGAccessFile);
            this.ultraGroupBox1.Controls.Add(this.btnSelectBWGAccessFile);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1000, 80);
            this.ultraGroupBox1.Text = "Accounting program";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 22);
            this.label4.Name = "label4";
            this.label4.Text = "Company:";
            // 
            // txtConfigSageCompanyName
            // 
            this.txtConfigSageCompanyName.Location = new System.Drawing.Point(150, 19);
            this.txtConfigSageCompanyName.Name = "txtConfigSageCompanyName";
            this.txtConfigSageCompanyName.Size = new System.Drawing.Size(250, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 50);
            this.label3.Name = "label3";
            this.label3.Text = "Gateway program:";
            // 
            // txtConfigBWGAccessFile
            // 
            this.txtConfigBWGAccessFile.Location = new System.Drawing.Point(150, 47);
            this.txtConfigBWGAccessFile.Name = "txtConfigBWGAccessFile";
            this.txtConfigBWGAccessFile.Size = new System.Drawing.Size(400, 20);
            // 
            // btnSelectBWGAccessFile
            // 
            this.btnSelectBWGAccessFile.Location = new System.Drawing.Point(560, 45);
            this.btnSelectBWGAccessFile.Name = "btnSelectBWGAccessFile";
            this.btnSelectBWGAccessFile.Text = "Browse...";
            this.btnSelectBWGAccessFile.Click += new System.EventHandler(this.button6_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.label17);
            this.ultraGroupBox2.Controls.Add(this.txtConfigCompanyCode);
            this.ultraGroupBox2.Controls.Add(this.label15);
            this.ultraGroupBox2.Controls.Add(this.txtConfigAccountId);
            this.ultraGroupBox2.Controls.Add(this.label16);
            this.ultraGroupBox2.Controls.Add(this.txtConfigLicenseKey);
            this.ultraGroupBox2.Controls.Add(this.label18);
            this.ultraGroupBox2.Controls.Add(this.rdoConfigSandbox);
            this.ultraGroupBox2.Controls.Add(this.rdoConfigProduction);
            this.ultraGroupBox2.Controls.Add(this.linkLabel2);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1000, 136);
            this.ultraGroupBox2.Text = "Tax service account";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 22);
            this.label17.Name = "label17";
            this.label17.Text = "Company code:";
            // 
            // txtConfigCompanyCode
            // 
            this.txtConfigCompanyCode.Location = new System.Drawing.Point(150, 19);
            this.txtConfigCompanyCode.Name = "txtConfigCompanyCode";
            this.txtConfigCompanyCode.Size = new System.Drawing.Size(250, 20);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 50);
            this.label15.Name = "label15";
            this.label15.Text = "Account id:";
            // 
            // txtConfigAccountId
            // 
            this.txtConfigAccountId.Location = new System.Drawing.Point(150, 47);
            this.txtConfigAccountId.Name = "txtConfigAccountId";
            this.txtConfigAccountId.Size = new System.Drawing.Size(250, 20);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 78);
            this.label16.Name = "label16";
            this.label16.Text = "License key:";
            // 
            // txtConfigLicenseKey
            // 
            this.txtConfigLicenseKey.Location = new System.Drawing.Point(150, 75);
            this.txtConfigLicenseKey.Name = "txtConfigLicenseKey";
            this.txtConfigLicenseKey.Size = new System.Drawing.Size(250, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 106);
            this.label18.Name = "label18";
            this.label18.Text = "Environment:";
            // 
            // rdoConfigSandbox
            // 
            this.rdoConfigSandbox.AutoSize = true;
            this.rdoConfigSandbox.Location = new System.Drawing.Point(150, 104);
            this.rdoConfigSandbox.Name = "rdoConfigSandbox";
            this.rdoConfigSandbox.Text = "Sandbox";
            // 
            // rdoConfigProduction
            // 
            this.rdoConfigProduction.AutoSize = true;
            this.rdoConfigProduction.Location = new System.Drawing.Point(250, 104);
            this.rdoConfigProduction.Name = "rdoConfigProduction";
            this.rdoConfigProduction.Text = "Production";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(420, 22);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Test connection";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.label10);
            this.ultraGroupBox3.Controls.Add(this.txtConfigDefaultTaxCode);
            this.ultraGroupBox3.Controls.Add(this.label9);
            this.ultraGroupBox3.Controls.Add(this.txtConfigDefaultNonTaxCode);
            this.ultraGroupBox3.Controls.Add(this.label7);
            this.ultraGroupBox3.Controls.Add(this.txtConfigDefaultFreightCode);
            this.ultraGroupBox3.Controls.Add(this.label11);
            this.ultraGroupBox3.Controls.Add(this.cboConfigInvoiceDateOption);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1000, 136);
            this.ultraGroupBox3.Text = "Tax defaults";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 22);
            this.label10.Name = "label10";
            this.label10.Text = "Taxable item code:";
            // 
            // txtConfigDefaultTaxCode
            // 
            this.txtConfigDefaultTaxCode.Location = new System.Drawing.Point(150, 19);
            this.txtConfigDefaultTaxCode.Name = "txtConfigDefaultTaxCode";
            this.txtConfigDefaultTaxCode.Size = new System.Drawing.Size(250, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 50);
            this.label9.Name = "label9";
            this.label9.Text = "Non-taxable item code:";
            // 
            // txtConfigDefaultNonTaxCode
            // 
            this.txtConfigDefaultNonTaxCode.Location = new System.Drawing.Point(150, 47);
            this.txtConfigDefaultNonTaxCode.Name = "txtConfigDefaultNonTaxCode";
            this.txtConfigDefaultNonTaxCode.Size = new System.Drawing.Size(250, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 78);
            this.label7.Name = "label7";
            this.label7.Text = "Freight code:";
            // 
            // txtConfigDefaultFreightCode
            // 
            this.txtConfigDefaultFreightCode.Location = new System.Drawing.Point(150, 75);
            this.txtConfigDefaultFreightCode.Name = "txtConfigDefaultFreightCode";
            this.txtConfigDefaultFreightCode.Size = new System.Drawing.Size(250, 20);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 106);
            this.label11.Name = "label11";
            this.label11.Text = "Invoice date:";
            // 
            // cboConfigInvoiceDateOption
            // 
            this.cboConfigInvoiceDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfigInvoiceDateOption.Items.AddRange(new object[] {
            "Order Date",
            "Required Date if presesnt, otherwise, Order Date",
            "Release Date if present, otherwise, Order Date"});
            this.cboConfigInvoiceDateOption.Location = new System.Drawing.Point(150, 103);
            this.cboConfigInvoiceDateOption.Name = "cboConfigInvoiceDateOption";
            this.cboConfigInvoiceDateOption.Size = new System.Drawing.Size(400, 21);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSaveConfiguration);
            this.panel4.Controls.Add(this.lnkHelp);
            this.panel4.Controls.Add(this.lnkCustomDevelopmentNeeds);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1000, 40);
            // 
            // btnSaveConfiguration
            // 
            this.btnSaveConfiguration.AutoSize = true;
            this.btnSaveConfiguration.Location = new System.Drawing.Point(8, 8);
            this.btnSaveConfiguration.Name = "btnSaveConfiguration";
            this.btnSaveConfiguration.Text = "Save configuration";
            this.btnSaveConfiguration.Click += new System.EventHandler(this.btnSaveConfiguration_Click);
            // 
            // lnkHelp
            // 
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.Location = new System.Drawing.Point(200, 13);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Text = "Online help";
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            // 
            // lnkCustomDevelopmentNeeds
            // 
            this.lnkCustomDevelopmentNeeds.AutoSize = true;
            this.lnkCustomDevelopmentNeeds.Location = new System.Drawing.Point(300, 13);
            this.lnkCustomDevelopmentNeeds.Name = "lnkCustomDevelopmentNeeds";
            this.lnkCustomDevelopmentNeeds.Text = "Custom development";
            this.lnkCustomDevelopmentNeeds.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCustomDevelopmentNeeds_LinkClicked);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.groupBox6);
            this.ultraTabPageControl1.Controls.Add(this.groupBox4);
            this.ultraTabPageControl1.Controls.Add(this.groupBox7);
            this.ultraTabPageControl1.Controls.Add(this.groupBox5);
            this.ultraTabPageControl1.Controls.Add(this.groupBox3);
            this.ultraTabPageControl1.Controls.Add(this.groupBox2);
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReadExportErrors);
            this.groupBox1.Controls.Add(this.btnLaunchBWGAccess);
            this.groupBox1.Controls.Add(this.btnCreateControlFile_Export);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 52);
            this.groupBox1.Text = "Export quotes from the accounting program";
            // 
            // btnCreateControlFile_Export
            // 
            this.btnCreateControlFile_Export.AutoSize = true;
            this.btnCreateControlFile_Export.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateControlFile_Export.Name = "btnCreateControlFile_Export";
            this.btnCreateControlFile_Export.Text = "Write export control file";
            this.btnCreateControlFile_Export.Click += new System.EventHandler(this.btnCreateControlFile_Click);
            // 
            // btnLaunchBWGAccess
            // 
            this.btnLaunchBWGAccess.AutoSize = true;
            this.btnLaunchBWGAccess.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLaunchBWGAccess.Name = "btnLaunchBWGAccess";
            this.btnLaunchBWGAccess.Text = "Run export";
            this.btnLaunchBWGAccess.Click += new System.EventHandler(this.btnLaunchBWGAccess_Click);
            // 
            // btnReadExportErrors
            // 
            this.btnReadExportErrors.AutoSize = true;
            this.btnReadExportErrors.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReadExportErrors.Name = "btnReadExportErrors";
            this.btnReadExportErrors.Text = "Show export errors";
            this.btnReadExportErrors.Click += new System.EventHandler(this.btnReadExportErrors_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReadImportErrors);
            this.groupBox2.Controls.Add(this.btnLaunchBWGAccessImport);
            this.groupBox2.Controls.Add(this.btnCreateControlFile_Import);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1000, 52);
            this.groupBox2.Text = "Import into the accounting program";
            // 
            // btnCreateControlFile_Import
            // 
            this.btnCreateControlFile_Import.AutoSize = true;
            this.btnCreateControlFile_Import.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateControlFile_Import.Name = "btnCreateControlFile_Import";
            this.btnCreateControlFile_Import.Text = "Write import control file";
            this.btnCreateControlFile_Import.Click += new System.EventHandler(this.btnCreateControlFile_Import_Click);
            // 
            // btnLaunchBWGAccessImport
            // 
            this.btnLaunchBWGAccessImport.AutoSize = true;
            this.btnLaunchBWGAccessImport.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLaunchBWGAccessImport.Name = "btnLaunchBWGAccessImport";
            this.btnLaunchBWGAccessImport.Text = "Run import";
            this.btnLaunchBWGAccessImport.Click += new System.EventHandler(this.btnLaunchBWGAccessImport_Click);
            // 
            // btnReadImportErrors
            // 
            this.btnReadImportErrors.AutoSize = true;
            this.btnReadImportErrors.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReadImportErrors.Name = "btnReadImportErrors";
            this.btnReadImportErrors.Text = "Show import errors";
            this.btnReadImportErrors.Click += new System.EventHandler(this.btnReadImportErrors_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnUpdateSage);
            this.groupBox3.Controls.Add(this.btnRefreshInvoicesAndSalesOrders);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1000, 52);
            this.groupBox3.Text = "Quote files";
            // 
            // btnRefreshInvoicesAndSalesOrders
            // 
            this.btnRefreshInvoicesAndSalesOrders.AutoSize = true;
            this.btnRefreshInvoicesAndSalesOrders.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefreshInvoicesAndSalesOrders.Name = "btnRefreshInvoicesAndSalesOrders";
            this.btnRefreshInvoicesAndSalesOrders.Text = "Read exported quotes";
            this.btnRefreshInvoicesAndSalesOrders.Click += new System.EventHandler(this.btnRefreshInvoicesAndSalesOrders_Click);
            // 
            // btnUpdateSage
            // 
            this.btnUpdateSage.AutoSize = true;
            this.btnUpdateSage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdateSage.Name = "btnUpdateSage";
            this.btnUpdateSage.Text = "Write quote import file";
            this.btnUpdateSage.Click += new System.EventHandler(this.btnUpdateSage_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnRunAvalaraTaxAPI);
            this.groupBox5.Controls.Add(this.btnDeleteAvalaraSalesInvoice);
            this.groupBox5.Controls.Add(this.btnGenerateAvalaraSalesInvoice);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(1000, 52);
            this.groupBox5.Text = "Sales invoices";
            // 
            // btnGenerateAvalaraSalesInvoice
            // 
            this.btnGenerateAvalaraSalesInvoice.AutoSize = true;
            this.btnGenerateAvalaraSalesInvoice.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGenerateAvalaraSalesInvoice.Name = "btnGenerateAvalaraSalesInvoice";
            this.btnGenerateAvalaraSalesInvoice.Text = "Create invoices for selected sales orders";
            this.btnGenerateAvalaraSalesInvoice.Click += new System.EventHandler(this.btnGenerateAvalaraSalesInvoice_Click);
            // 
            // btnDeleteAvalaraSalesInvoice
            // 
            this.btnDeleteAvalaraSalesInvoice.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDeleteAvalaraSalesInvoice.Name = "btnDeleteAvalaraSalesInvoice";
            this.btnDeleteAvalaraSalesInvoice.Text = "Delete";
            this.btnDeleteAvalaraSalesInvoice.Visible = false;
            // 
            // btnRunAvalaraTaxAPI
            // 
            this.btnRunAvalaraTaxAPI.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRunAvalaraTaxAPI.Name = "btnRunAvalaraTaxAPI";
            this.btnRunAvalaraTaxAPI.Text = "Get tax";
            this.btnRunAvalaraTaxAPI.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtShellCommand);
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1000, 52);
            this.groupBox7.Text = "Gateway program";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Name = "label2";
            this.label2.Text = "Last command run:";
            // 
            // txtShellCommand
            // 
            this.txtShellCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShellCommand.Name = "txtShellCommand";
            this.txtShellCommand.ReadOnly = true;
            this.txtShellCommand.TextChanged += new System.EventHandler(this.txtShellCommand_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnAvalaraAPICreateTransactionModel);
            this.groupBox4.Controls.Add(this.btnAvalaraAPICreateTrans);
            this.groupBox4.Controls.Add(this.btnAvalaraAPIBaseReference);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1000, 52);
            this.groupBox4.Text = "Tax service API reference";
            // 
            // btnAvalaraAPIBaseReference
            // 
            this.btnAvalaraAPIBaseReference.AutoSize = true;
            this.btnAvalaraAPIBaseReference.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAvalaraAPIBaseReference.Name = "btnAvalaraAPIBaseReference";
            this.btnAvalaraAPIBaseReference.Text = "API reference";
            this.btnAvalaraAPIBaseReference.Click += new System.EventHandler(this.btnAvalaraAPIBaseReference_Click);
            // 
            // btnAvalaraAPICreateTrans
            // 
            this.btnAvalaraAPICreateTrans.AutoSize = true;
            this.btnAvalaraAPICreateTrans.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAvalaraAPICreateTrans.Name = "btnAvalaraAPICreateTrans";
            this.btnAvalaraAPICreateTrans.Text = "Transaction model";
            this.btnAvalaraAPICreateTrans.Click += new System.EventHandler(this.btnAvalaraAPICreateTrans_Click);
            // 
            // btnAvalaraAPICreateTransactionModel
            // 
            this.btnAvalaraAPICreateTransactionModel.AutoSize = true;
            this.btnAvalaraAPICreateTransactionModel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAvalaraAPICreateTransactionModel.Name = "btnAvalaraAPICreateTransactionModel";
            this.btnAvalaraAPICreateTransactionModel.Text = "Create transaction model";
            this.btnAvalaraAPICreateTransactionModel.Click += new System.EventHandler(this.btnAvalaraAPICreateTransactionModel_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnOpenAvalaraWebsite);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1000, 52);
            this.groupBox6.Text = "Tax service website";
            // 
            // btnOpenAvalaraWebsite
            // 
            this.btnOpenAvalaraWebsite.AutoSize = true;
            this.btnOpenAvalaraWebsite.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOpenAvalaraWebsite.Name = "btnOpenAvalaraWebsite";
            this.btnOpenAvalaraWebsite.Text = "Open the tax service website";
            this.btnOpenAvalaraWebsite.Click += new System.EventHandler(this.btnOpenAvalaraWebsite_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gridAvalaraTransactions);
            this.ultraTabPageControl2.Controls.Add(this.panel2);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // gridAvalaraTransactions
            // 
            this.gridAvalaraTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvalaraTransactions.Name = "gridAvalaraTransactions";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLoadAvalaraCompanyTransactions);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 32);
            // 
            // btnLoadAvalaraCompanyTransactions
            // 
            this.btnLoadAvalaraCompanyTransactions.AutoSize = true;
            this.btnLoadAvalaraCompanyTransactions.Location = new System.Drawing.Point(8, 4);
            this.btnLoadAvalaraCompanyTransactions.Name = "btnLoadAvalaraCompanyTransactions";
            this.btnLoadAvalaraCompanyTransactions.Text = "Load the company's transactions";
            this.btnLoadAvalaraCompanyTransactions.Click += new System.EventHandler(this.btnLoadAvalaraCompanyTransactions_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.txtDebug);
            this.ultraTabPageControl3.Controls.Add(this.chkDeleteFilesOnExit);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // txtDebug
            // 
            this.txtDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebug.Multiline = true;
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // chkDeleteFilesOnExit
            // 
            this.chkDeleteFilesOnExit.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDeleteFilesOnExit.Name = "chkDeleteFilesOnExit";
            this.chkDeleteFilesOnExit.Text = "Delete the session files on exit";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.pageSaleQuotes);
            this.ultraTabControl1.Controls.Add(this.pageConfig);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.Key = "Documents";
            ultraTab1.TabPage = this.pageSaleQuotes;
            ultraTab1.Text = "Quotes and Sales Orders";
            ultraTab2.Key = "Configuration";
            ultraTab2.TabPage = this.pageConfig;
            ultraTab2.Text = "Configuration";
            ultraTab3.Key = "Tools";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Tools";
            ultraTab4.Key = "Transactions";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Tax Service Transactions";
            ultraTab5.Key = "Debug";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "Debug";
            ultraTab5.Visible = false;
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Text = "All rights reserved.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.brideRaToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Text = "Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // brideRaToolStripMenuItem
            // 
            this.brideRaToolStripMenuItem.Name = "brideRaToolStripMenuItem";
            this.brideRaToolStripMenuItem.Text = "About the developer";
            this.brideRaToolStripMenuItem.Click += new System.EventHandler(this.brideRaToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supportToolStripMenuItem,
            this.consultingServicesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // consultingServicesToolStripMenuItem
            // 
            this.consultingServicesToolStripMenuItem.Name = "consultingServicesToolStripMenuItem";
            this.consultingServicesToolStripMenuItem.Text = "Consulting services";
            this.consultingServicesToolStripMenuItem.Click += new System.EventHandler(this.consultingServicesToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmTaxOptimizer
            // 
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmTaxOptimizer";
            this.Load += new System.EventHandler(this.frmTaxOptimizer_Load);
            this.pageSaleQuotes.ResumeLayout(false);
            this.tabQuotesAndSalesOrders.ResumeLayout(false);
            this.pagesQuotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxPreviewQuotes)).EndInit();
            this.pageSalesOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxPreviewSalesOrders)).EndInit();
            this.pageSalesOrderOld.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentSalesOrders)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlAvalaraActions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pageConfig.ResumeLayout(false);
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAvalaraTransactions)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabControl1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
