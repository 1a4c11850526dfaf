using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using NUnit.Framework;

namespace BusinessWorksBridge.Tests
{
    /// <summary>
    /// The jobs of frmTaxOptimizer and the rules they rest on, driven through the window with
    /// the gateway stand-in and its sample company, and the in-process tax service.
    /// </summary>
    [TestFixture]
    public class TaxOptimizerTests
    {
        #region Fields
        private const string Quotes = "gridTaxPreviewQuotes";
        private const string Orders = "gridTaxPreviewSalesOrders";

        private frmTaxOptimizer m_form;
        private string m_gateway;
        #endregion Fields

        #region Set up
        [SetUp]
        public void SetUp()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            m_gateway = FormDriver.CopyGateway();
        }

        [TearDown]
        public void TearDown()
        {
            FormDriver.Settings.Reset();
            if (m_form != null)
            {
                FormDriver.Call(m_form, "CleanTempFiles");
                FormDriver.Get<Form>(m_form, "m_frmSplash")?.Dispose();
                m_form.Dispose();
                m_form = null;
            }
            Directory.Delete(Path.GetDirectoryName(m_gateway), true);
        }
        #endregion Set up

        #region Jobs
        /// <summary>Job 1: the splash is shown then hidden, the settings fill the Configuration tab, the client signs in, the debug tab lists the temp files.</summary>
        [Test]
        public void Start_ShowsSplashFillsConfigurationSignsInAndListsTempFiles()
        {
            Open();
            Form splash = Get<Form>("m_frmSplash");
            System.Windows.Forms.Timer timer = Get<System.Windows.Forms.Timer>("timer1");
            Assert.IsTrue(splash.Visible && timer.Enabled);
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
            Assert.IsFalse(splash.Visible || timer.Enabled);
            Assert.AreEqual(m_gateway, Text("txtConfigBWGAccessFile"));
            Assert.AreEqual("Client Connected to Avalara Sucessfully", Text("lblAvalaraStatus"));
            string file = Get<string>("m_sage_export_QUOTE_file_name");
            StringAssert.Contains("Export Quote File Path=" + file + Environment.NewLine, Text("txtDebug"));
            Assert.IsTrue(File.Exists(file));
        }

        /// <summary>Job 2: Save stores the settings and rebuilds the client; the Test link answers Success or Fail.</summary>
        [Test]
        public void Configuration_SaveStoresSettingsAndTestLinkAnswers()
        {
            Open(false);
            Assert.AreEqual("Unable to connect to Avalara", Text("lblAvalaraStatus"));
            Get<TextBox>("txtConfigAccountId").Text = "1100";
            Get<TextBox>("txtConfigLicenseKey").Text = "key";
            Assert.AreEqual(new[] { "Success" }, FormDriver.Click(m_form, "linkLabel2"));
            Assert.AreEqual(new[] { "Configuration Saved." }, FormDriver.Click(m_form, "btnSaveConfiguration"));
            Assert.AreEqual("key", FormDriver.Settings["AvalaraLicenseKey"]);
            Assert.AreEqual("Client Connected to Avalara Sucessfully", Text("lblAvalaraStatus"));
            Get<TextBox>("txtConfigLicenseKey").Text = "";
            Assert.AreEqual(new[] { "Fail" }, FormDriver.Click(m_form, "linkLabel2"));
        }

        /// <summary>Job 3: Load Sage Quotes fills the preview grid with headers, lines, freight and summaries, tax and ship-to on the header.</summary>
        [Test]
        public void LoadSageQuotes_FillsPreviewGrid()
        {
            Open();
            Assert.IsEmpty(Sage(0));
            Assert.AreEqual(new[] { "QTEHDR", "QTELI", "QTELI", "FREIGHT", "QTESUM", "QTEHDR", "QTELI", "QTELI", "QTELI", "QTESUM", "QTEHDR", "QTELI", "QTESUM" },
                Rows(Quotes).Select(r => r.Cells["Type"].Value));
            Assert.AreEqual(new object[] { 0.00m, "100 Market St", "San Francisco", "CA", "94105" },
                new[] { "Tax", "Ship To Address1", "Ship To City", "Ship To State", "Ship To Zip" }.Select(c => Cell(Quotes, "ALPHA01", "HDR", c)));
            Assert.AreEqual(new object[] { DBNull.Value, "" }, new[] { "Tax", "Ship To City" }.Select(c => Cell(Quotes, "ALPHA01", "SUM", c)));
        }

        /// <summary>Job 4: Load Sage Sales Orders fills the order grid, then shows each row's tax-service status in Message.</summary>
        [Test]
        public void LoadSageSalesOrders_FillsGridAndStatuses()
        {
            Open();
            Assert.IsEmpty(Sage(1));
            Assert.AreEqual(new[] { "SOHDR", "SOLI", "SOLI", "SOLI", "FREIGHT", "SOSUM", "SOHDR", "SOLI", "SOLI", "SOSUM", "SOHDR", "SOLI", "SOLI", "FREIGHT", "SOSUM" },
                Rows(Orders).Select(r => r.Cells["Type"].Value));
            Assert.AreEqual(new DateTime(2024, 3, 10), Cell(Orders, "ALPHA01", "HDR", "Date"));
            Assert.AreEqual(5.00m, Cell(Orders, "DELTA04", "HDR", "Tax"));
            StringAssert.StartsWith("Avalara: Transaction 'ALPHA01000000002001' was not found", (string)Cell(Orders, "ALPHA01", "HDR", "Message"));
            Assert.IsTrue(Rows(Orders).All(r => r.Cells["Message"].Value.ToString().StartsWith("Avalara: ")));
            Assert.AreEqual("Done retrieving Avalara statuses for Sales Orders.", Text("lblMessages"));
        }

        /// <summary>Job 5: the display formats hide and show the right rows and columns; Select all and Clear all tick every row.</summary>
        [Test]
        public void DisplayFormats_AndSelectAllClearAll()
        {
            Open();
            Sage(0);
            UltraGridBand band = Get<UltraGrid>(Quotes).DisplayLayout.Bands[0];
            Assert.AreEqual(new[] { "QTEHDR", "QTEHDR", "QTEHDR" }, Shown(Quotes));
            Assert.IsTrue(band.Columns["Line #"].Hidden && band.Columns["Type"].Hidden);
            Get<ComboBox>("cboDisplayFormatQuotes").SelectedIndex = 1;
            Assert.IsFalse(Shown(Quotes).Contains("QTESUM"));
            Assert.AreEqual(10, Shown(Quotes).Count);
            Assert.IsTrue(!band.Columns["Line #"].Hidden && band.Columns["Type"].Hidden);
            Get<ComboBox>("cboDisplayFormatQuotes").SelectedIndex = 2;
            Assert.AreEqual(13, Shown(Quotes).Count);
            Assert.IsFalse(band.Columns["Type"].Hidden);
            FormDriver.Click(m_form, "lnkSelectAll");
            Assert.IsTrue(Rows(Quotes).All(r => (bool)r.Cells["Select"].Value));
            FormDriver.Click(m_form, "lnkClearAll");
            Assert.IsTrue(Rows(Quotes).All(r => !(bool)r.Cells["Select"].Value));
        }

        /// <summary>Job 6: Populate Avalara Tax Amounts on selected quotes and orders fills Avalara Tax on header, summary and lines, and Message.</summary>
        [Test]
        public void PopulateAvalaraTax_OnSelectedQuotesAndOrders()
        {
            Open();
            Sage(0);
            Tick(Quotes, "ALPHA01");
            Avalara(0);
            Assert.AreEqual(new object[] { 51.84m, 51.84m, 43.50m, 6.53m, 1.81m },
                new[] { Row(Quotes, "ALPHA01", "HDR"), Row(Quotes, "ALPHA01", "SUM"), Row(Quotes, "ALPHA01", "LI", 1), Row(Quotes, "ALPHA01", "LI", 2), Row(Quotes, "ALPHA01", "FREIGHT") }.Select(r => r.Cells["Avalara Tax"].Value));
            Assert.AreEqual("Quote generated. Avalara: Temporary", Cell(Quotes, "ALPHA01", "HDR", "Message"));
            Assert.AreEqual(0.00m, Cell(Quotes, "BETA02", "HDR", "Avalara Tax"));
            Sage(1);
            Tick(Orders, "ALPHA01");
            Avalara(0);
            Assert.AreEqual(42.30m, Cell(Orders, "ALPHA01", "HDR", "Avalara Tax"));
            Assert.AreEqual("SalesOrder generated. Avalara: Temporary", Cell(Orders, "ALPHA01", "HDR", "Message"));
        }

        /// <summary>Job 7: Save data back to Sage imports the Avalara tax in the AVA slot, reloads showing it, and restores the selection.</summary>
        [Test]
        public void SaveDataBackToSage_ImportsTaxAndReloads()
        {
            Open();
            Sage(0);
            Tick(Quotes, "ALPHA01");
            Avalara(0);
            StringAssert.Contains("save Quote data", Sage(2, DialogResult.Yes).Single());
            StringAssert.Contains("/QTESUM,AVA,,,51.84,0.00,", File.ReadAllText(Path.Combine(Path.GetDirectoryName(m_gateway), "Sample.txt")));
            Assert.AreEqual(51.84m, Cell(Quotes, "ALPHA01", "HDR", "Tax"));
            Assert.AreEqual("Done. Quotes saved to Sage reloaded.", Text("lblMessages"));
            Assert.AreEqual(new[] { "ALPHA01" }, Rows(Quotes).Where(r => (bool)r.Cells["Select"].Value).Select(r => r.Cells["Company"].Value).Distinct());
        }

        /// <summary>Job 8: Create Avalara Sales Invoice commits a selected order whose Tax equals Avalara Tax; Void cancels it.</summary>
        [Test]
        public void CreateAndVoidSalesInvoice_OnSelectedOrder()
        {
            Open();
            Sage(1);
            Tick(Orders, "DELTA04");
            Avalara(1);
            Assert.AreEqual("SalesInvoice generated. Avalara: Committed", Cell(Orders, "DELTA04", "HDR", "Message"));
            Assert.AreEqual("Committed", Cell(Orders, "DELTA04", "HDR", "Avalara Status"));
            Avalara(2);
            Assert.AreEqual("Cancelled", Cell(Orders, "DELTA04", "HDR", "Message"));
        }

        /// <summary>Job 9: the transactions tab lists the company's transactions with their status and shows the count.</summary>
        [Test]
        public void AvalaraTransactions_ListedWithStatusAndCount()
        {
            Open();
            Sage(1);
            Tick(Orders, "DELTA04");
            Avalara(1);
            Assert.AreEqual(new[] { "1" }, FormDriver.Click(m_form, "btnLoadAvalaraCompanyTransactions"));
            UltraGridRow row = Get<UltraGrid>("gridAvalaraTransactions").Rows[0];
            Assert.AreEqual(new object[] { "DELTA04000000002002", "Committed" }, new[] { row.Cells["Transaction Code"].Value, row.Cells["Status"].Value });
        }

        /// <summary>Job 10, Tools tab: export and import control files, launch, read error files, update Sage file, refresh quotes.</summary>
        [Test]
        public void ToolsButtons_ExportImportAndErrors()
        {
            Open();
            string quotes = Get<string>("m_sage_export_QUOTE_file_name"), import = Get<string>("m_sage_import_QUOTE_file_name");
            FormDriver.Click(m_form, "btnCreateControlFile_Export");
            Assert.AreEqual(new[] { "/Company,Sample", "/EXPORT,OED," + quotes + ",QA,OVERWRITE,NOORDERS" }, File.ReadAllLines(Get<string>("m_temp_directory_export_ctl_file_path")));
            FormDriver.Click(m_form, "btnLaunchBWGAccess");
            Assert.AreEqual(14, File.ReadAllLines(quotes).Length);
            FormDriver.Click(m_form, "btnRefreshInvoicesAndSalesOrders");
            Assert.AreEqual(13, Rows(Quotes).Count);
            Tick(Quotes, "ALPHA01");
            FormDriver.Click(m_form, "btnUpdateSage");
            Assert.AreEqual(File.ReadAllLines(quotes).Take(5), File.ReadAllLines(import));
            FormDriver.Click(m_form, "btnCreateControlFile_Import");
            Assert.AreEqual(new[] { "/Company,Sample", "/IMPORT,OED," + import }, File.ReadAllLines(Get<string>("m_temp_directory_import_ctl_file_path")));
            FormDriver.Click(m_form, "btnLaunchBWGAccessImport");
            Assert.IsEmpty(FormDriver.Click(m_form, "btnReadImportErrors"));
            Get<TextBox>("txtConfigSageCompanyName").Text = "Nobody";
            FormDriver.Click(m_form, "btnSaveConfiguration");
            FormDriver.Click(m_form, "btnCreateControlFile_Export");
            FormDriver.Click(m_form, "btnLaunchBWGAccess");
            StringAssert.StartsWith("Company file not found", FormDriver.Click(m_form, "btnReadExportErrors").Single());
            FormDriver.Click(m_form, "btnCreateControlFile_Import");
            FormDriver.Click(m_form, "btnLaunchBWGAccessImport");
            StringAssert.StartsWith("Company file not found", FormDriver.Click(m_form, "btnReadImportErrors").Single());
        }

        /// <summary>Job 10, the rest: generate invoices button, copyright double-click toggling the debug tab, temp files deleted at exit when ticked, menu Version and Exit.</summary>
        [Test]
        public void WindowExtras_InvoicesButtonDebugTabExitCleanupAndMenu()
        {
            Open();
            Sage(1);
            Tick(Orders, "DELTA04");
            FormDriver.Click(m_form, "btnGenerateAvalaraSalesInvoice");
            Assert.AreEqual("SalesInvoice generated. Avalara: Committed", Cell(Orders, "DELTA04", "HDR", "Message"));
            UltraTab debug = Get<UltraTabControl>("ultraTabControl1").Tabs[4];
            Assert.IsFalse(debug.Visible);
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Label>("lblCopyright"), new object[] { EventArgs.Empty });
            Assert.IsTrue(debug.Visible);
            string file = Get<string>("m_sage_export_QUOTE_file_name");
            FormDriver.Call(m_form, "AppDomain_ProcessExit", null, EventArgs.Empty);
            Assert.IsTrue(File.Exists(file));
            Get<CheckBox>("chkDeleteFilesOnExit").Checked = true;
            FormDriver.Call(m_form, "AppDomain_ProcessExit", null, EventArgs.Empty);
            Assert.IsFalse(File.Exists(file));
            StringAssert.Contains("Version 1.0", FormDriver.Click(m_form, "versionToolStripMenuItem").Single());
            StringAssert.StartsWith("Exit ", FormDriver.Click(m_form, "exitToolStripMenuItem", DialogResult.Yes).Single());
            Assert.IsTrue(m_form.IsDisposed);
        }
        #endregion Jobs

        #region Rules
        /// <summary>Invoice date: Order Date; Required Date if present; Release Date if present; each falling back to the order date.</summary>
        [Test]
        public void InvoiceDateOptions()
        {
            Open();
            var dates = new List<object>();
            for (int option = 0; option < 3; option++)
            {
                Get<ComboBox>("cboConfigInvoiceDateOption").SelectedIndex = option;
                FormDriver.Click(m_form, "btnSaveConfiguration");
                Sage(1);
                dates.Add(Cell(Orders, "ALPHA01", "HDR", "Invoice Date"));
                dates.Add(Cell(Orders, "EPSILON05", "HDR", "Invoice Date"));
            }
            Assert.AreEqual(new[] { "03/10", "03/15", "03/25", "04/01", "03/22", "03/15" }, dates.Select(d => ((DateTime)d).ToString("MM/dd")));
        }

        /// <summary>Line types: S (item code), L (labor), N (non-stock) and M (misc. charge, qty 1) read their own columns; H and V lines are skipped.</summary>
        [Test]
        public void LineTypeColumns()
        {
            Open();
            Sage(0);
            Assert.AreEqual(new[]
            {
                "ALPHA01 1 CHAIR-01 Task chair 4 150.00 600.00 Y", "ALPHA01 2 Labor Assembly labor 2 45.00 90.00 Y",
                "BETA02 1 SHELF-48 Steel shelf unit 48 in 10 89.50 895.00 Y", "BETA02 2 Non-stock Custom brackets 20 2.25 45.00 Y",
                "BETA02 3 Misc. charge Site survey 1 75.00 75.00 N", "GAMMA03 1 Labor Process consulting 8 120.00 960.00 N"
            }, Rows(Quotes).Where(r => (string)r.Cells["Type"].Value == "QTELI").Select(r => Join(r, "Company", "Line #", "Item Code", "Line Description", "Qty", "Price", "Amount", "IsTaxable")));
        }

        /// <summary>Freight: a summary freight amount adds a taxable freight line before the summary; none for a zero amount or with no default freight code.</summary>
        [Test]
        public void FreightRows()
        {
            Open();
            Sage(0);
            UltraGridRow freight = Row(Quotes, "ALPHA01", "FREIGHT");
            Assert.AreEqual("3 Freight Freight Charge 1 25.00 25.00 Y", Join(freight, "Line #", "Item Code", "Line Description", "Qty", "Price", "Amount", "IsTaxable"));
            Assert.AreEqual(1, Rows(Quotes).Count(r => (string)r.Cells["Type"].Value == "FREIGHT"));
            Get<TextBox>("txtConfigDefaultFreightCode").Text = "";
            FormDriver.Click(m_form, "btnSaveConfiguration");
            Sage(0);
            Assert.AreEqual(0, Rows(Quotes).Count(r => (string)r.Cells["Type"].Value == "FREIGHT"));
        }

        /// <summary>Summary tax: taken from the slot of the AVA code; with no AVA the header has no tax, a taxable order is refused and a non-taxable quote still computed.</summary>
        [Test]
        public void SummaryWithoutAva()
        {
            Open();
            Sage(0);
            Assert.AreEqual(0.00m, Cell(Quotes, "BETA02", "HDR", "Tax"));
            Assert.AreEqual(DBNull.Value, Cell(Quotes, "GAMMA03", "HDR", "Tax"));
            Tick(Quotes, "GAMMA03");
            Avalara(0);
            Assert.AreEqual(0.00m, Cell(Quotes, "GAMMA03", "HDR", "Avalara Tax"));
            Sage(1);
            Tick(Orders, "EPSILON05");
            Avalara(0);
            Assert.AreEqual("Order not configured for AVA tax.", Cell(Orders, "EPSILON05", "HDR", "Message"));
            Assert.AreEqual(DBNull.Value, Cell(Orders, "EPSILON05", "HDR", "Avalara Tax"));
        }

        /// <summary>A header the reader could not finish (no order date) is not sent: its error stays, and its lines join no other quote's transaction.</summary>
        [Test]
        public void HeaderWithoutDate_NotSent()
        {
            string sample = Path.Combine(Path.GetDirectoryName(m_gateway), "Sample.txt");
            File.WriteAllText(sample, File.ReadAllText(sample).Replace("Warehouse shelving,03/05/2024,", "Warehouse shelving,,"));
            Open();
            Sage(0);
            Tick(Quotes, "ALPHA01");
            Tick(Quotes, "BETA02");
            Avalara(0);
            Assert.AreEqual(51.84m, Cell(Quotes, "ALPHA01", "HDR", "Avalara Tax"));
            StringAssert.StartsWith("System.InvalidCastException", Cell(Quotes, "BETA02", "HDR", "Message").ToString());
        }

        /// <summary>Invoice checks: an order with no tax is refused, and so is one whose Tax differs from Avalara Tax.</summary>
        [Test]
        public void InvoiceChecks_MissingTaxAndTaxDiffers()
        {
            Open();
            Sage(1);
            Tick(Orders, "EPSILON05");
            Avalara(1);
            Assert.AreEqual("Order not configured for AVA tax.", Cell(Orders, "EPSILON05", "HDR", "Message"));
            Tick(Orders, "DELTA04");
            Avalara(0);
            Avalara(1);
            Assert.AreEqual("Save the Sales Order to Sage first. Tax=5.00, Ava Tax=52.75", Cell(Orders, "DELTA04", "HDR", "Message"));
        }

        /// <summary>Not connected: the status label says so and an invoice action only tells the user, changing nothing.</summary>
        [Test]
        public void NotConnected()
        {
            Open(false);
            Assert.AreEqual("Unable to connect to Avalara", Text("lblAvalaraStatus"));
            Sage(1);
            Tick(Orders, "DELTA04");
            Avalara(1);
            StringAssert.StartsWith("You are not connected to Avalara.", Text("lblMessages"));
            Assert.AreEqual(DBNull.Value, Cell(Orders, "DELTA04", "HDR", "Avalara Status"));
        }

        /// <summary>No rows: saving an empty grid, and creating or voiding invoices with none ticked, only tell the user.</summary>
        [Test]
        public void NoRowsSelected()
        {
            Open();
            Sage(2);
            Assert.AreEqual("There are no Quote rows present.", Text("lblMessages"));
            Sage(1);
            Avalara(1);
            Assert.AreEqual("No rows selected to generate Sales Invoices.", Text("lblMessages"));
            Avalara(2);
            Assert.AreEqual("No rows selected to void Sales Invoices.", Text("lblMessages"));
            Assert.IsTrue(Rows(Orders).All(r => r.Cells["Message"].Value.ToString().StartsWith("Avalara: ")));
        }

        /// <summary>SplitQuoted: commas inside quotes stay in the field (quotes kept, fields trimmed); a trailing comma gives an empty field; an open quote runs to the end.</summary>
        [Test]
        public void SplitQuotedQuoting()
        {
            Open(false);
            Assert.AreEqual(new[] { "a", "\"b,c\"", "d" }, Split("a, \"b,c\" ,d"));
            Assert.AreEqual(new[] { "a", "" }, Split("a,"));
            Assert.AreEqual(new[] { "a", "\"b,c" }, Split("a,\"b,c"));
        }
        #endregion Rules

        #region Helpers
        /// <summary>Shows the window pointed at the gateway copy; connected, with credentials for a company of its own.</summary>
        private void Open(bool connected = true)
        {
            FormDriver.Settings["SageBWGAccessExe"] = m_gateway;
            if (connected)
            {
                FormDriver.Settings["AvalaraAccountId"] = "1100";
                FormDriver.Settings["AvalaraLicenseKey"] = "key";
                FormDriver.Settings["AvalaraCompanyCode"] = Guid.NewGuid().ToString("N");
            }
            List<string> shown;
            m_form = FormDriver.Show<frmTaxOptimizer>(out shown);
        }

        private T Get<T>(string field) => FormDriver.Get<T>(m_form, field);

        private string Text(string field) => Get<Control>(field).Text;

        /// <summary>Runs the Sage action (0 load quotes, 1 load orders, 2 save); returns the MessageBox texts.</summary>
        private List<string> Sage(int action, DialogResult answer = DialogResult.OK)
        {
            Get<ComboBox>("cboSageAction").SelectedIndex = action;
            return FormDriver.Click(m_form, "btnPerformSageAction", answer);
        }

        /// <summary>Runs the Avalara action (0 populate, 1 create invoice, 2 void invoice).</summary>
        private void Avalara(int action)
        {
            Get<ComboBox>("cboAvalaraAction").SelectedIndex = action;
            FormDriver.Click(m_form, "btnPerformAvalaraAction");
        }

        private List<UltraGridRow> Rows(string grid) => Get<UltraGrid>(grid).Rows.GetRowEnumerator(GridRowType.DataRow).ToList();

        private List<string> Shown(string grid) => Rows(grid).Where(r => !r.Hidden).Select(r => (string)r.Cells["Type"].Value).ToList();

        /// <summary>The company's row of that type (HDR, LI, SUM, FREIGHT) and, for a line, that line number.</summary>
        private UltraGridRow Row(string grid, string company, string type, int line = 0)
        {
            string full = type == "FREIGHT" ? type : (grid == Quotes ? "QTE" : "SO") + type;
            return Rows(grid).Single(r => (string)r.Cells["Company"].Value == company && (string)r.Cells["Type"].Value == full && (line == 0 || (int)r.Cells["Line #"].Value == line));
        }

        private object Cell(string grid, string company, string type, string column) => Row(grid, company, type).Cells[column].Value;

        /// <summary>The row's values in those columns, joined by spaces.</summary>
        private static string Join(UltraGridRow row, params string[] columns) => string.Join(" ", columns.Select(c => row.Cells[c].Value));

        private void Tick(string grid, string company) => Row(grid, company, "HDR").Cells["Select"].Value = true;

        private string[] Split(string line) => (string[])FormDriver.Call(m_form, "SplitQuoted", line, ',', '"');
        #endregion Helpers
    }
}
