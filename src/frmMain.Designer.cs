namespace BusinessWorksBridge
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bWAccessSalesOrderFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pageHome = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSalesOrderAndInvoices = new System.Windows.Forms.Button();
            this.btnConfigruation = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblAvalaraStatus = new System.Windows.Forms.Label();
            this.pageSalesOrder = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDSN = new System.Windows.Forms.TextBox();
            this.chkUseLocalTest = new System.Windows.Forms.CheckBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gridSalesOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label10 = new System.Windows.Forms.Label();
            this.gridSalesOrderLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label9 = new System.Windows.Forms.Label();
            this.gridInvoices = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label11 = new System.Windows.Forms.Label();
            this.gridInvoiceLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pageAvalara = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnCreateSimpleTransaction = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAvalaraResponse = new System.Windows.Forms.TextBox();
            this.pageDevelopment = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlOEDRight = new System.Windows.Forms.Panel();
            this.gridOedLineItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label6 = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlOEDLeft = new System.Windows.Forms.Panel();
            this.pnlOEDLeftBottom = new System.Windows.Forms.Panel();
            this.gridOedSummaryInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlOEDLeftTop = new System.Windows.Forms.Panel();
            this.gridOedHdr = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlOEDTop = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.ultraComboOEDDate = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolOEDSave = new System.Windows.Forms.ToolStripButton();
            this.pageSalesOrderAndInvoices = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabSalesOrdersAndInvoices = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pageSalesOrders = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridSalesOrdersAndInvoices = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridSalesOrdersAndInvoiceLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pageSalesOrderDebug = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtReturnModel = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.btnRefreshInvoicesAndSalesOrders = new System.Windows.Forms.Button();
            this.btnLoadSalesOrderAndInvoices = new System.Windows.Forms.Button();
            this.btnRunAvalaraTaxComputation = new System.Windows.Forms.Button();
            this.btnExportToBusinessWorks = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.lnkSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnkClearAll = new System.Windows.Forms.LinkLabel();
            this.lblTotals = new System.Windows.Forms.Label();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraProgressBar2 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnAddNewSalesOrder = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.pageConfigurtion = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBWGAccessTempDirectory = new System.Windows.Forms.TextBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAccountId = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAppName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rdoProduction = new System.Windows.Forms.RadioButton();
            this.rdoSandbox = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btnSaveConfiguration = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.pageHome.SuspendLayout();
            this.ultraGroupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pageSalesOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrderLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoiceLines)).BeginInit();
            this.pageAvalara.SuspendLayout();
            this.pageDevelopment.SuspendLayout();
            this.pnlOEDRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOedLineItem)).BeginInit();
            this.pnlOEDLeft.SuspendLayout();
            this.pnlOEDLeftBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOedSummaryInfo)).BeginInit();
            this.pnlOEDLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOedHdr)).BeginInit();
            this.pnlOEDTop.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pageSalesOrderAndInvoices.SuspendLayout();
            this.tabSalesOrdersAndInvoices.SuspendLayout();
            this.pageSalesOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrdersAndInvoices)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrdersAndInvoiceLines)).BeginInit();
            this.pageSalesOrderDebug.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pageConfigurtion.SuspendLayout();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.generateToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Visible = false;
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Visible = false;
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationSettingsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // configurationSettingsToolStripMenuItem
            // 
            this.configurationSettingsToolStripMenuItem.Name = "configurationSettingsToolStripMenuItem";
            this.configurationSettingsToolStripMenuItem.Text = "&Configuration settings";
            this.configurationSettingsToolStripMenuItem.Click += new System.EventHandler(this.btnConfigruation_Click);
            // 
            // generateToolStripMenuItem
            // 
            this.generateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bWAccessSalesOrderFileToolStripMenuItem});
            this.generateToolStripMenuItem.Name = "generateToolStripMenuItem";
            this.generateToolStripMenuItem.Text = "&Generate";
            // 
            // bWAccessSalesOrderFileToolStripMenuItem
            // 
            this.bWAccessSalesOrderFileToolStripMenuItem.Name = "bWAccessSalesOrderFileToolStripMenuItem";
            this.bWAccessSalesOrderFileToolStripMenuItem.Text = "Sales order import file";
            this.bWAccessSalesOrderFileToolStripMenuItem.Click += new System.EventHandler(this.bWAccessSalesOrderFileToolStripMenuItem_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabMain.Controls.Add(this.pageHome);
            this.tabMain.Controls.Add(this.pageSalesOrder);
            this.tabMain.Controls.Add(this.pageAvalara);
            this.tabMain.Controls.Add(this.pageDevelopment);
            this.tabMain.Controls.Add(this.pageSalesOrderAndInvoices);
            this.tabMain.Controls.Add(this.pageConfigurtion);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.Key = "Home";
            ultraTab1.TabPage = this.pageHome;
            ultraTab1.Text = "Home";
            ultraTab2.Key = "SalesOrder";
            ultraTab2.TabPage = this.pageSalesOrder;
            ultraTab2.Text = "Sales Order";
            ultraTab3.Key = "Avalara";
            ultraTab3.TabPage = this.pageAvalara;
            ultraTab3.Text = "Avalara";
            ultraTab4.Key = "Development";
            ultraTab4.TabPage = this.pageDevelopment;
            ultraTab4.Text = "Development";
            ultraTab5.Key = "SalesOrdersAndInvoices";
            ultraTab5.TabPage = this.pageSalesOrderAndInvoices;
            ultraTab5.Text = "Sales Orders and Invoices";
            ultraTab6.Key = "Configuration";
            ultraTab6.TabPage = this.pageConfigurtion;
            ultraTab6.Text = "Configuration";
            this.tabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // pageHome
            // 
            this.pageHome.Controls.Add(this.pictureBox5);
            this.pageHome.Controls.Add(this.pictureBox4);
            this.pageHome.Controls.Add(this.pictureBox3);
            this.pageHome.Controls.Add(this.pictureBox2);
            this.pageHome.Controls.Add(this.richTextBox2);
            this.pageHome.Controls.Add(this.richTextBox1);
            this.pageHome.Controls.Add(this.ultraGroupBox3);
            this.pageHome.Controls.Add(this.panel2);
            this.pageHome.Name = "pageHome";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(456, 192);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(64, 64);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(384, 192);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(64, 64);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(312, 192);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(240, 192);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 64);
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(612, 56);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(360, 124);
            this.richTextBox2.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(240, 56);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(360, 124);
            this.richTextBox1.Visible = false;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.btnSalesOrderAndInvoices);
            this.ultraGroupBox3.Controls.Add(this.btnConfigruation);
            this.ultraGroupBox3.Controls.Add(this.linkLabel1);
            this.ultraGroupBox3.Location = new System.Drawing.Point(8, 56);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(220, 124);
            this.ultraGroupBox3.Text = "Start";
            // 
            // btnSalesOrderAndInvoices
            // 
            this.btnSalesOrderAndInvoices.Location = new System.Drawing.Point(12, 24);
            this.btnSalesOrderAndInvoices.Name = "btnSalesOrderAndInvoices";
            this.btnSalesOrderAndInvoices.Size = new System.Drawing.Size(196, 23);
            this.btnSalesOrderAndInvoices.Text = "Sales Orders and Invoices";
            this.btnSalesOrderAndInvoices.Click += new System.EventHandler(this.btnSalesOrderEntry_Click);
            // 
            // btnConfigruation
            // 
            this.btnConfigruation.Location = new System.Drawing.Point(12, 56);
            this.btnConfigruation.Name = "btnConfigruation";
            this.btnConfigruation.Size = new System.Drawing.Size(196, 23);
            this.btnConfigruation.Text = "Configuration";
            this.btnConfigruation.Click += new System.EventHandler(this.btnConfigruation_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 92);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Sales Order (ODBC)";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblAvalaraStatus);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(980, 48);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 18);
            this.label4.Name = "label4";
            this.label4.Text = "Quotes, sales orders and sales tax";
            // 
            // lblAvalaraStatus
            // 
            this.lblAvalaraStatus.AutoSize = true;
            this.lblAvalaraStatus.Location = new System.Drawing.Point(600, 18);
            this.lblAvalaraStatus.Name = "lblAvalaraStatus";
            this.lblAvalaraStatus.Text = "Tax service not connected";
            // 
            // pageSalesOrder
            // 
            this.pageSalesOrder.Controls.Add(this.label1);
            this.pageSalesOrder.Controls.Add(this.txtDSN);
            this.pageSalesOrder.Controls.Add(this.chkUseLocalTest);
            this.pageSalesOrder.Controls.Add(this.btnConnect);
            this.pageSalesOrder.Controls.Add(this.linkLabel2);
            this.pageSalesOrder.Controls.Add(this.label2);
            this.pageSalesOrder.Controls.Add(this.txtSQL);
            this.pageSalesOrder.Controls.Add(this.label8);
            this.pageSalesOrder.Controls.Add(this.gridSalesOrders);
            this.pageSalesOrder.Controls.Add(this.label10);
            this.pageSalesOrder.Controls.Add(this.gridSalesOrderLines);
            this.pageSalesOrder.Controls.Add(this.label9);
            this.pageSalesOrder.Controls.Add(this.gridInvoices);
            this.pageSalesOrder.Controls.Add(this.label11);
            this.pageSalesOrder.Controls.Add(this.gridInvoiceLines);
            this.pageSalesOrder.Name = "pageSalesOrder";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Text = "DSN";
            // 
            // txtDSN
            // 
            this.txtDSN.Location = new System.Drawing.Point(50, 7);
            this.txtDSN.Name = "txtDSN";
            this.txtDSN.Size = new System.Drawing.Size(320, 20);
            this.txtDSN.Text = "DSN=BWODBC;Uid=MANAGER;";
            // 
            // chkUseLocalTest
            // 
            this.chkUseLocalTest.AutoSize = true;
            this.chkUseLocalTest.Location = new System.Drawing.Point(380, 9);
            this.chkUseLocalTest.Name = "chkUseLocalTest";
            this.chkUseLocalTest.Text = "Use local test";
            this.chkUseLocalTest.CheckedChanged += new System.EventHandler(this.chkUseLocalTest_CheckedChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(500, 5);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 23);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(610, 10);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Home";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHome_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Text = "SQL";
            // 
            // txtSQL
            // 
            this.txtSQL.Location = new System.Drawing.Point(50, 33);
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Size = new System.Drawing.Size(540, 20);
            this.txtSQL.Text = "SELECT * FROM OESalesOrder";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 62);
            this.label8.Name = "label8";
            this.label8.Text = "Sales orders";
            // 
            // gridSalesOrders
            // 
            this.gridSalesOrders.Location = new System.Drawing.Point(8, 78);
            this.gridSalesOrders.Name = "gridSalesOrders";
            this.gridSalesOrders.Size = new System.Drawing.Size(480, 240);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(496, 62);
            this.label10.Name = "label10";
            this.label10.Text = "Sales order lines";
            // 
            // gridSalesOrderLines
            // 
            this.gridSalesOrderLines.Location = new System.Drawing.Point(496, 78);
            this.gridSalesOrderLines.Name = "gridSalesOrderLines";
            this.gridSalesOrderLines.Size = new System.Drawing.Size(476, 240);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 326);
            this.label9.Name = "label9";
            this.label9.Text = "Invoices";
            // 
            // gridInvoices
            // 
            this.gridInvoices.Location = new System.Drawing.Point(8, 342);
            this.gridInvoices.Name = "gridInvoices";
            this.gridInvoices.Size = new System.Drawing.Size(480, 262);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(496, 326);
            this.label11.Name = "label11";
            this.label11.Text = "Invoice lines";
            // 
            // gridInvoiceLines
            // 
            this.gridInvoiceLines.Location = new System.Drawing.Point(496, 342);
            this.gridInvoiceLines.Name = "gridInvoiceLines";
            this.gridInvoiceLines.Size = new System.Drawing.Size(476, 262);
            // 
            // pageAvalara
            // 
            this.pageAvalara.Controls.Add(this.label7);
            this.pageAvalara.Controls.Add(this.txtAmount);
            this.pageAvalara.Controls.Add(this.btnCreateSimpleTransaction);
            this.pageAvalara.Controls.Add(this.label3);
            this.pageAvalara.Controls.Add(this.txtAvalaraResponse);
            this.pageAvalara.Name = "pageAvalara";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 10);
            this.label7.Name = "label7";
            this.label7.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(60, 7);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.Text = "100";
            // 
            // btnCreateSimpleTransaction
            // 
            this.btnCreateSimpleTransaction.Location = new System.Drawing.Point(170, 5);
            this.btnCreateSimpleTransaction.Name = "btnCreateSimpleTransaction";
            this.btnCreateSimpleTransaction.Size = new System.Drawing.Size(180, 23);
            this.btnCreateSimpleTransaction.Text = "Create Simple Transaction";
            this.btnCreateSimpleTransaction.Click += new System.EventHandler(this.btnCreateSimpleTransaction_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 38);
            this.label3.Name = "label3";
            this.label3.Text = "Response";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // txtAvalaraResponse
            // 
            this.txtAvalaraResponse.Location = new System.Drawing.Point(8, 56);
            this.txtAvalaraResponse.Multiline = true;
            this.txtAvalaraResponse.Name = "txtAvalaraResponse";
            this.txtAvalaraResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAvalaraResponse.Size = new System.Drawing.Size(964, 548);
            // 
            // pageDevelopment
            // 
            this.pageDevelopment.Controls.Add(this.pnlOEDRight);
            this.pageDevelopment.Controls.Add(this.splitter2);
            this.pageDevelopment.Controls.Add(this.pnlOEDLeft);
            this.pageDevelopment.Controls.Add(this.pnlOEDTop);
            this.pageDevelopment.Controls.Add(this.toolStrip1);
            this.pageDevelopment.Name = "pageDevelopment";
            // 
            // pnlOEDRight
            // 
            this.pnlOEDRight.Controls.Add(this.gridOedLineItem);
            this.pnlOEDRight.Controls.Add(this.label6);
            this.pnlOEDRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOEDRight.Name = "pnlOEDRight";
            // 
            // gridOedLineItem
            // 
            this.gridOedLineItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOedLineItem.Name = "gridOedLineItem";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Name = "label6";
            this.label6.Text = "Line items";
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(5, 554);
            // 
            // pnlOEDLeft
            // 
            this.pnlOEDLeft.Controls.Add(this.pnlOEDLeftBottom);
            this.pnlOEDLeft.Controls.Add(this.splitter1);
            this.pnlOEDLeft.Controls.Add(this.pnlOEDLeftTop);
            this.pnlOEDLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOEDLeft.Name = "pnlOEDLeft";
            this.pnlOEDLeft.Size = new System.Drawing.Size(480, 554);
            // 
            // pnlOEDLeftBottom
            // 
            this.pnlOEDLeftBottom.Controls.Add(this.gridOedSummaryInfo);
            this.pnlOEDLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOEDLeftBottom.Name = "pnlOEDLeftBottom";
            // 
            // gridOedSummaryInfo
            // 
            this.gridOedSummaryInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOedSummaryInfo.Name = "gridOedSummaryInfo";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(480, 5);
            // 
            // pnlOEDLeftTop
            // 
            this.pnlOEDLeftTop.Controls.Add(this.gridOedHdr);
            this.pnlOEDLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOEDLeftTop.Name = "pnlOEDLeftTop";
            this.pnlOEDLeftTop.Size = new System.Drawing.Size(480, 300);
            // 
            // gridOedHdr
            // 
            this.gridOedHdr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOedHdr.Name = "gridOedHdr";
            this.gridOedHdr.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridOedHdr_InitializeLayout);
            // 
            // pnlOEDTop
            // 
            this.pnlOEDTop.Controls.Add(this.label5);
            this.pnlOEDTop.Controls.Add(this.ultraComboOEDDate);
            this.pnlOEDTop.Controls.Add(this.button1);
            this.pnlOEDTop.Controls.Add(this.button2);
            this.pnlOEDTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOEDTop.Name = "pnlOEDTop";
            this.pnlOEDTop.Size = new System.Drawing.Size(980, 32);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 9);
            this.label5.Name = "label5";
            this.label5.Text = "Date";
            // 
            // ultraComboOEDDate
            // 
            this.ultraComboOEDDate.Location = new System.Drawing.Point(50, 5);
            this.ultraComboOEDDate.Name = "ultraComboOEDDate";
            this.ultraComboOEDDate.Size = new System.Drawing.Size(200, 21);
            this.ultraComboOEDDate.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraComboOEDDate_InitializeLayout);
            // 
            // button1
            // 
            this.button1.Name = "button1";
            this.button1.Text = "button1";
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Text = "button2";
            this.button2.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolOEDSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(980, 25);
            // 
            // toolOEDSave
            // 
            this.toolOEDSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolOEDSave.Name = "toolOEDSave";
            this.toolOEDSave.Text = "Save";
            this.toolOEDSave.Click += new System.EventHandler(this.toolOEDSave_Click);
            // 
            // pageSalesOrderAndInvoices
            // 
            this.pageSalesOrderAndInvoices.Controls.Add(this.tabSalesOrdersAndInvoices);
            this.pageSalesOrderAndInvoices.Controls.Add(this.panel1);
            this.pageSalesOrderAndInvoices.Name = "pageSalesOrderAndInvoices";
            // 
            // tabSalesOrdersAndInvoices
            // 
            this.tabSalesOrdersAndInvoices.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabSalesOrdersAndInvoices.Controls.Add(this.pageSalesOrders);
            this.tabSalesOrdersAndInvoices.Controls.Add(this.pageSalesOrderDebug);
            this.tabSalesOrdersAndInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSalesOrdersAndInvoices.Name = "tabSalesOrdersAndInvoices";
            this.tabSalesOrdersAndInvoices.SharedControlsPage = this.ultraTabSharedControlsPage2;
            ultraTab7.Key = "SalesOrders";
            ultraTab7.TabPage = this.pageSalesOrders;
            ultraTab7.Text = "Documents";
            ultraTab8.Key = "Debug";
            ultraTab8.TabPage = this.pageSalesOrderDebug;
            ultraTab8.Text = "Debug";
            this.tabSalesOrdersAndInvoices.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // pageSalesOrders
            // 
            this.pageSalesOrders.Controls.Add(this.gridSalesOrdersAndInvoices);
            this.pageSalesOrders.Controls.Add(this.splitter3);
            this.pageSalesOrders.Controls.Add(this.panel3);
            this.pageSalesOrders.Name = "pageSalesOrders";
            // 
            // gridSalesOrdersAndInvoices
            // 
            this.gridSalesOrdersAndInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSalesOrdersAndInvoices.Name = "gridSalesOrdersAndInvoices";
            this.gridSalesOrdersAndInvoices.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSalesOrdersAndInvoices_InitializeLayout);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(978, 5);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridSalesOrdersAndInvoiceLines);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(978, 220);
            // 
            // gridSalesOrdersAndInvoiceLines
            // 
            this.gridSalesOrdersAndInvoiceLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSalesOrdersAndInvoiceLines.Name = "gridSalesOrdersAndInvoiceLines";
            this.gridSalesOrdersAndInvoiceLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSalesOrdersAndInvoiceLines_InitializeLayout);
            // 
            // pageSalesOrderDebug
            // 
            this.pageSalesOrderDebug.Controls.Add(this.txtReturnModel);
            this.pageSalesOrderDebug.Name = "pageSalesOrderDebug";
            // 
            // txtReturnModel
            // 
            this.txtReturnModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReturnModel.Multiline = true;
            this.txtReturnModel.Name = "txtReturnModel";
            this.txtReturnModel.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.dateStart);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.dateEnd);
            this.panel1.Controls.Add(this.btnRefreshInvoicesAndSalesOrders);
            this.panel1.Controls.Add(this.btnLoadSalesOrderAndInvoices);
            this.panel1.Controls.Add(this.btnRunAvalaraTaxComputation);
            this.panel1.Controls.Add(this.btnExportToBusinessWorks);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.lnkSelectAll);
            this.panel1.Controls.Add(this.lnkClearAll);
            this.panel1.Controls.Add(this.lblTotals);
            this.panel1.Controls.Add(this.ultraProgressBar1);
            this.panel1.Controls.Add(this.ultraProgressBar2);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnAddNewSalesOrder);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 64);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 10);
            this.label12.Name = "label12";
            this.label12.Text = "From";
            // 
            // dateStart
            // 
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateStart.Location = new System.Drawing.Point(44, 7);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(100, 20);
            this.dateStart.Value = new System.DateTime(2019, 1, 1, 0, 0, 0, 0);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(152, 10);
            this.label13.Name = "label13";
            this.label13.Text = "To";
            // 
            // dateEnd
            // 
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEnd.Location = new System.Drawing.Point(176, 7);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(100, 20);
            // 
            // btnRefreshInvoicesAndSalesOrders
            // 
            this.btnRefreshInvoicesAndSalesOrders.Location = new System.Drawing.Point(286, 5);
            this.btnRefreshInvoicesAndSalesOrders.Name = "btnRefreshInvoicesAndSalesOrders";
            this.btnRefreshInvoicesAndSalesOrders.Size = new System.Drawing.Size(110, 23);
            this.btnRefreshInvoicesAndSalesOrders.Text = "Load Quotes";
            this.btnRefreshInvoicesAndSalesOrders.Click += new System.EventHandler(this.btnRefreshInvoicesAndSalesOrders_Click);
            // 
            // btnLoadSalesOrderAndInvoices
            // 
            this.btnLoadSalesOrderAndInvoices.Location = new System.Drawing.Point(402, 5);
            this.btnLoadSalesOrderAndInvoices.Name = "btnLoadSalesOrderAndInvoices";
            this.btnLoadSalesOrderAndInvoices.Size = new System.Drawing.Size(120, 23);
            this.btnLoadSalesOrderAndInvoices.Text = "Load Sales Orders";
            this.btnLoadSalesOrderAndInvoices.Click += new System.EventHandler(this.btnLoadSalesOrderAndInvoices_Click);
            // 
            // btnRunAvalaraTaxComputation
            // 
            this.btnRunAvalaraTaxComputation.Location = new System.Drawing.Point(528, 5);
            this.btnRunAvalaraTaxComputation.Name = "btnRunAvalaraTaxComputation";
            this.btnRunAvalaraTaxComputation.Size = new System.Drawing.Size(150, 23);
            this.btnRunAvalaraTaxComputation.Text = "Run Tax Computation";
            this.btnRunAvalaraTaxComputation.Click += new System.EventHandler(this.btnRunAvalaraTaxComputation_Click);
            // 
            // btnExportToBusinessWorks
            // 
            this.btnExportToBusinessWorks.Location = new System.Drawing.Point(684, 5);
            this.btnExportToBusinessWorks.Name = "btnExportToBusinessWorks";
            this.btnExportToBusinessWorks.Size = new System.Drawing.Size(110, 23);
            this.btnExportToBusinessWorks.Text = "Export File";
            this.btnExportToBusinessWorks.Click += new System.EventHandler(this.btnExportToBusinessWorks_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(800, 5);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 23);
            this.button3.Text = "Home";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lnkSelectAll
            // 
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.Location = new System.Drawing.Point(8, 40);
            this.lnkSelectAll.Name = "lnkSelectAll";
            this.lnkSelectAll.Text = "Select all";
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // lnkClearAll
            // 
            this.lnkClearAll.AutoSize = true;
            this.lnkClearAll.Location = new System.Drawing.Point(80, 40);
            this.lnkClearAll.Name = "lnkClearAll";
            this.lnkClearAll.Text = "Clear all";
            this.lnkClearAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearAll_LinkClicked);
            // 
            // lblTotals
            // 
            this.lblTotals.AutoSize = true;
            this.lblTotals.Location = new System.Drawing.Point(160, 40);
            this.lblTotals.Name = "lblTotals";
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Location = new System.Drawing.Point(286, 36);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(400, 20);
            this.ultraProgressBar1.Visible = false;
            // 
            // ultraProgressBar2
            // 
            this.ultraProgressBar2.Name = "ultraProgressBar2";
            this.ultraProgressBar2.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "Export";
            this.btnExport.Visible = false;
            // 
            // btnAddNewSalesOrder
            // 
            this.btnAddNewSalesOrder.Name = "btnAddNewSalesOrder";
            this.btnAddNewSalesOrder.Text = "New Sales Order";
            this.btnAddNewSalesOrder.Visible = false;
            // 
            // button4
            // 
            this.button4.Name = "button4";
            this.button4.Text = "button4";
            this.button4.Visible = false;
            // 
            // pageConfigurtion
            // 
            this.pageConfigurtion.Controls.Add(this.ultraGroupBox2);
            this.pageConfigurtion.Controls.Add(this.ultraGroupBox1);
            this.pageConfigurtion.Name = "pageConfigurtion";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.label19);
            this.ultraGroupBox2.Controls.Add(this.txtBWGAccessTempDirectory);
            this.ultraGroupBox2.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(460, 64);
            this.ultraGroupBox2.Text = "Import files";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 28);
            this.label19.Name = "label19";
            this.label19.Text = "Import file folder";
            // 
            // txtBWGAccessTempDirectory
            // 
            this.txtBWGAccessTempDirectory.Location = new System.Drawing.Point(120, 25);
            this.txtBWGAccessTempDirectory.Name = "txtBWGAccessTempDirectory";
            this.txtBWGAccessTempDirectory.Size = new System.Drawing.Size(320, 20);
            this.txtBWGAccessTempDirectory.Text = ".";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label14);
            this.ultraGroupBox1.Controls.Add(this.txtAccountId);
            this.ultraGroupBox1.Controls.Add(this.label15);
            this.ultraGroupBox1.Controls.Add(this.txtLicenseKey);
            this.ultraGroupBox1.Controls.Add(this.label16);
            this.ultraGroupBox1.Controls.Add(this.txtAppName);
            this.ultraGroupBox1.Controls.Add(this.label17);
            this.ultraGroupBox1.Controls.Add(this.txtCompany);
            this.ultraGroupBox1.Controls.Add(this.label18);
            this.ultraGroupBox1.Controls.Add(this.rdoProduction);
            this.ultraGroupBox1.Controls.Add(this.rdoSandbox);
            this.ultraGroupBox1.Controls.Add(this.label20);
            this.ultraGroupBox1.Controls.Add(this.textBox1);
            this.ultraGroupBox1.Controls.Add(this.button5);
            this.ultraGroupBox1.Controls.Add(this.button6);
            this.ultraGroupBox1.Controls.Add(this.btnSaveConfiguration);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Text = "Tax service account";
            this.ultraGroupBox1.Visible = false;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Text = "Account Id";
            // 
            // txtAccountId
            // 
            this.txtAccountId.Name = "txtAccountId";
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Text = "License Key";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Name = "txtLicenseKey";
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Text = "App Name";
            // 
            // txtAppName
            // 
            this.txtAppName.Name = "txtAppName";
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Text = "Company";
            // 
            // txtCompany
            // 
            this.txtCompany.Name = "txtCompany";
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Text = "Environment";
            // 
            // rdoProduction
            // 
            this.rdoProduction.Name = "rdoProduction";
            this.rdoProduction.Text = "Production";
            // 
            // rdoSandbox
            // 
            this.rdoSandbox.Name = "rdoSandbox";
            this.rdoSandbox.Text = "Sandbox";
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Text = "label20";
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            // 
            // button5
            // 
            this.button5.Name = "button5";
            this.button5.Text = "button5";
            // 
            // button6
            // 
            this.button6.Name = "button6";
            this.button6.Text = "button6";
            // 
            // btnSaveConfiguration
            // 
            this.btnSaveConfiguration.Name = "btnSaveConfiguration";
            this.btnSaveConfiguration.Text = "Save";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Sales Order Bridge";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.pageHome.ResumeLayout(false);
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pageSalesOrder.ResumeLayout(false);
            this.pageSalesOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrderLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoiceLines)).EndInit();
            this.pageAvalara.ResumeLayout(false);
            this.pageAvalara.PerformLayout();
            this.pageDevelopment.ResumeLayout(false);
            this.pnlOEDRight.ResumeLayout(false);
            this.pnlOEDRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOedLineItem)).EndInit();
            this.pnlOEDLeft.ResumeLayout(false);
            this.pnlOEDLeftBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOedSummaryInfo)).EndInit();
            this.pnlOEDLeftTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOedHdr)).EndInit();
            this.pnlOEDTop.ResumeLayout(false);
            this.pnlOEDTop.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pageSalesOrderAndInvoices.ResumeLayout(false);
            this.tabSalesOrdersAndInvoices.ResumeLayout(false);
            this.pageSalesOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrdersAndInvoices)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSalesOrdersAndInvoiceLines)).EndInit();
            this.pageSalesOrderDebug.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pageConfigurtion.ResumeLayout(false);
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
