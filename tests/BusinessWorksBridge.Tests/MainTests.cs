using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using NUnit.Framework;

namespace BusinessWorksBridge.Tests
{
    /// <summary>
    /// The jobs of frmMain and the rules they rest on, driven through the window with the
    /// ODBC stand-in (DSN BWODBC), the in-process tax service and a fresh copy of Database/BWBridge.db.
    /// </summary>
    [TestFixture]
    public class MainTests
    {
        #region Fields
        private frmMain m_form;
        private List<string> m_shown;
        private string m_folder;
        private string m_directory;
        private CultureInfo m_culture;
        #endregion Fields

        #region Set up
        [SetUp]
        public void SetUp()
        {
            m_culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            m_directory = Environment.CurrentDirectory;
            m_folder = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(m_folder, "Database"));
            File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, "Database", "BWBridge.db"), Path.Combine(m_folder, "Database", "BWBridge.db"));
            Environment.CurrentDirectory = m_folder;
            m_form = FormDriver.Show<frmMain>(out m_shown);
        }

        [TearDown]
        public void TearDown()
        {
            m_form.Dispose();
            Environment.CurrentDirectory = m_directory;
            Thread.CurrentThread.CurrentCulture = m_culture;
            Directory.Delete(m_folder, true);
        }
        #endregion Set up

        #region Jobs
        /// <summary>Job 1: the start pings the tax service into the status label and lists the OED dates, newest first.</summary>
        [Test]
        public void Start_PingSetsStatusAndOedDatesFill()
        {
            Assert.IsEmpty(m_shown);
            Assert.AreEqual("Client Connected to Avalara Sucessfully", Get<Label>("lblAvalaraStatus").Text);
            UltraCombo dates = Get<UltraCombo>("ultraComboOEDDate");
            Assert.AreEqual(new[] { "2026-12-02", "2026-12-01" }, dates.Items.Cast<object>().Select(dates.GetItemText).ToArray());
        }

        /// <summary>Job 2: the links, buttons and Configuration menu item change page; the local-test box switches the DSN.</summary>
        [Test]
        public void Navigation_LinksButtonsMenuAndLocalTestToggle()
        {
            UltraTabControl tabs = Get<UltraTabControl>("tabMain");
            string[][] steps =
            {
                new[] { "linkLabel1", "pageSalesOrder" }, new[] { "linkLabel2", "pageHome" },
                new[] { "configurationSettingsToolStripMenuItem", "pageConfigurtion" }, new[] { "button3", "pageHome" },
                new[] { "btnConfigruation", "pageConfigurtion" }
            };
            foreach (string[] step in steps)
            {
                FormDriver.Click(m_form, step[0]);
                Assert.AreSame(Get<UltraTabPageControl>(step[1]).Tab, tabs.SelectedTab, step[0]);
            }
            Get<CheckBox>("chkUseLocalTest").Checked = true;
            Assert.AreEqual("DSN=BWODBC;Uid=MANAGER;Pwd=YOUR_PASSWORD", Get<TextBox>("txtDSN").Text);
            Get<CheckBox>("chkUseLocalTest").Checked = false;
            Assert.AreEqual("DSN=BWODBC;Uid=MANAGER;", Get<TextBox>("txtDSN").Text);
        }

        /// <summary>Job 3: Connect runs the typed SQL on the DSN; an activated order loads its lines and invoices, an activated invoice its lines.</summary>
        [Test]
        public void SalesOrderPage_ConnectThenActivatingLoadsLinesAndInvoices()
        {
            FormDriver.Click(m_form, "linkLabel1");
            Get<TextBox>("txtSQL").Text = "SELECT * FROM OESalesOrder ORDER BY SKOESalesOrder DESC";
            Assert.IsEmpty(FormDriver.Click(m_form, "btnConnect"));
            Assert.AreEqual("202,201", Column("gridSalesOrders", "SKOESalesOrder"));
            Activate("gridSalesOrders", 1);
            Assert.AreEqual("1004,1005", Column("gridSalesOrderLines", "SKOELineItem"));
            Assert.AreEqual("301", Column("gridInvoices", "SKOEInvoice"));
            Activate("gridInvoices", 0);
            Assert.AreEqual("1007", Column("gridInvoiceLines", "SKOELineItem"));
        }

        /// <summary>Job 4: the simple transaction for the typed amount shows the service's response (CA 7.25%).</summary>
        [Test]
        public void AvalaraPage_SimpleTransactionShowsResponse()
        {
            Get<TextBox>("txtAmount").Text = "100";
            FormDriver.Click(m_form, "btnCreateSimpleTransaction");
            StringAssert.Contains("\"totalTax\": 7.25", Get<TextBox>("txtAvalaraResponse").Text);
        }

        /// <summary>Job 5: picking a date loads its OED headers; activating a header loads its line items and summary card.</summary>
        [Test]
        public void DevelopmentPage_DateLoadsHeadersAndActivatingLoadsChildren()
        {
            PickOedHeader();
            Assert.AreEqual("2,3", Column("gridOedHdr", "id"));
            Assert.AreEqual("3", Column("gridOedLineItem", "id"));
            Assert.AreEqual("2", Column("gridOedSummaryInfo", "id"));
        }

        /// <summary>
        /// Job 6: Home's button loads the quotes of the date range from BWODBC and shows the page; activating one filters the
        /// lines to it, whose long description comes quoted; Select all / Clear all tick and untick Include.
        /// </summary>
        [Test]
        public void SalesOrdersAndInvoicesPage_HomeLoadsQuotesActivateFiltersLinesAndSelectClearAll()
        {
            Load("btnSalesOrderAndInvoices", 1, 30);
            Assert.AreSame(Get<UltraTabPageControl>("pageSalesOrderAndInvoices").Tab, Get<UltraTabControl>("tabMain").SelectedTab);
            Assert.AreEqual("102,101", Column("gridSalesOrdersAndInvoices", "Document Id"));
            Assert.AreEqual("\"Desks\",\"Office chairs\"", Column("gridSalesOrdersAndInvoices", "Field5"));
            Activate("gridSalesOrdersAndInvoices", 1);
            Assert.AreEqual("1001,1002", Column("gridSalesOrdersAndInvoiceLines", "Document Line Id"));
            Assert.AreEqual("\"Office chair, black\",\"Chair mat, clear\"", Column("gridSalesOrdersAndInvoiceLines", "Field13"));
            FormDriver.Click(m_form, "lnkSelectAll");
            Assert.AreEqual("True,True", Column("gridSalesOrdersAndInvoices", "Include"));
            FormDriver.Click(m_form, "lnkClearAll");
            Assert.AreEqual("False,False", Column("gridSalesOrdersAndInvoices", "Include"));
        }
        #endregion Jobs

        #region Rules
        /// <summary>
        /// Job 6, loaders: Load Quotes and Load Sales Orders keep the documents dated in the range, both ends included; the taxable
        /// total sums the taxable lines, the current tax the three taxes, and both keep their cents after a whole first row.
        /// </summary>
        [Test]
        public void Loaders_KeepTheRangeAndSumTheTaxableLines()
        {
            Load("btnRefreshInvoicesAndSalesOrders", 2, 12);
            Assert.AreEqual("102,101", Column("gridSalesOrdersAndInvoices", "Document Id"));
            Assert.AreEqual("300,37.75", Column("gridSalesOrdersAndInvoices", "Current Taxable Total"));
            Assert.AreEqual("0,1.5", Column("gridSalesOrdersAndInvoices", "Current Tax Calculation"));
            Load("btnLoadSalesOrderAndInvoices", 3, 13);
            Assert.AreEqual("201", Column("gridSalesOrdersAndInvoices", "Document Id"));
            Assert.AreEqual("50", Column("gridSalesOrdersAndInvoices", "Current Taxable Total"));
            Assert.AreEqual("3.1", Column("gridSalesOrdersAndInvoices", "Current Tax Calculation"));
            Assert.AreEqual("1004,1005", Column("gridSalesOrdersAndInvoiceLines", "Document Line Id"));
        }

        /// <summary>
        /// Job 5, OED save: with nothing loaded it writes nothing; an edited header and a line item added through the
        /// template row reach BWBridge.db, once however often Save is pressed.
        /// </summary>
        [Test]
        public void OedSave_WritesEditsAndAddedLineItemsToTheDatabase()
        {
            Assert.AreEqual(new[] { "Saved." }, FormDriver.Click(m_form, "toolOEDSave"));
            PickOedHeader();
            Get<UltraGrid>("gridOedHdr").Rows[1].Cells["added_date"].Value = "2026-12-03";
            // Entering the template row at the bottom adds a line item, as a user's click there does.
            DataGridView lines = Get<UltraGrid>("gridOedLineItem");
            Activate("gridOedLineItem", lines.Rows.Count - 1);
            Get<UltraGrid>("gridOedLineItem").Rows[1].Cells["OED_hdr_id"].Value = 2;
            Assert.AreEqual(new[] { "Saved." }, FormDriver.Click(m_form, "toolOEDSave"));
            Assert.AreEqual(new[] { "Saved." }, FormDriver.Click(m_form, "toolOEDSave"));
            Assert.AreEqual("1:2026-12-01,2:2026-12-02,3:2026-12-03", Query("SELECT group_concat(id || ':' || added_date) FROM OED_hdr"));
            Assert.AreEqual("1:1,2:1,3:2,4:2", Query("SELECT group_concat(id || ':' || OED_hdr_id) FROM OED_line_item"));
            Assert.AreEqual(3, Get<UltraCombo>("ultraComboOEDDate").Items.Count);
        }

        /// <summary>Job 4: a non-numeric amount shows the conversion error in the response box.</summary>
        [Test]
        public void AvalaraPage_NonNumericAmountShowsTheError()
        {
            Get<TextBox>("txtAmount").Text = "ten";
            FormDriver.Click(m_form, "btnCreateSimpleTransaction");
            StringAssert.StartsWith("System.FormatException", Get<TextBox>("txtAvalaraResponse").Text);
        }

        /// <summary>Job 6, tax run: only included rows are sent, each with its own taxable lines; line tax goes to the line with the matching Document Line Id.</summary>
        [Test]
        public void TaxRun_IncludedRowsOnlyAndLineTaxMatchedByDocumentLineId()
        {
            Load("btnLoadSalesOrderAndInvoices", 1, 30);
            Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[1].Cells["Include"].Value = true;
            Assert.AreEqual(new[] { "Tax Calculation Complete." }, FormDriver.Click(m_form, "btnRunAvalaraTaxComputation"));
            Assert.AreEqual("0,3.63", Column("gridSalesOrdersAndInvoices", "Avalara Tax Calculation"));
            Assert.AreEqual(",Sales Order proposal generated. (temporary)", Column("gridSalesOrdersAndInvoices", "Message"));
            StringAssert.Contains("\"totalTax\": 3.63", Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[1].Cells["ReturnModel"].Value.ToString());
            Assert.AreEqual(new[] { "1004:3.63", "1005:0", "1006:0" },
                Get<DataView>("m_dvSalesOrderLines").Table.Rows.Cast<DataRow>().Select(r => r["Document Line Id"] + ":" + r["Avalara Tax Calculation"]).ToArray());
        }

        /// <summary>
        /// Job 6, import file: Export File (quotes) and the Generate menu (sales orders) write a header, its lines and a summary
        /// only for the included second row, the header on the file's first line; opening the file afterwards is the desktop's part.
        /// A write that fails shows its error on the row, and with no file written none is opened.
        /// </summary>
        [TestCase("btnRefreshInvoicesAndSalesOrders", "btnExportToBusinessWorks", "/QTEHDR,C100,O,Q1001,\"Office chairs\",PO-1,09/02/2019,09/02/2019,09/20/2019,09/05/2019,\"Ground\",Origin,NET30,T,REP1,0,50,", "/QTELI,6,CHAIR,,,2,12.5,0,25,4000,T,MAIN,\"Office chair, black\"")]
        [TestCase("btnLoadSalesOrderAndInvoices", "bWAccessSalesOrderFileToolStripMenuItem", "/SOHDR,C100,O,S2001,\"Office chairs\",PO-3,09/03/2019,09/03/2019,09/21/2019,09/06/2019,\"Ground\",Origin,NET30,T,REP1,0,100,", "/SOLI,6,CHAIR,,,4,12.5,0,50,4000,T,MAIN,\"Office chair, black\"")]
        public void ImportFile_WritesRecordsOnlyForIncludedRows(string load, string control, string header, string line)
        {
            Load(load, 1, 30);
            Get<TextBox>("txtBWGAccessTempDirectory").Text = m_folder;
            Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[1].Cells["Include"].Value = true;
            Exception error = Assert.Catch(() => FormDriver.Click(m_form, control));
            StringAssert.Contains("Access denied", (error.InnerException ?? error).Message);
            string[] lines = File.ReadAllLines(Directory.GetFiles(m_folder, "SalesOrder*.txt").Single());
            Assert.AreEqual(header, lines[0]);
            Assert.AreEqual(line, lines[1]);
            Assert.AreEqual(header.Substring(0, header.Length - 1).Replace("HDR,", "SUM,"), lines.Last());
            Assert.AreEqual(",", Column("gridSalesOrdersAndInvoices", "Message"));
            Get<TextBox>("txtBWGAccessTempDirectory").Text = Path.Combine(m_folder, "missing");
            Assert.AreEqual(new[] { "File generation Complete." }, FormDriver.Click(m_form, control));
            StringAssert.Contains("DirectoryNotFoundException", Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[1].Cells["Message"].Value.ToString());
        }
        #endregion Rules

        #region Helpers
        /// <summary>On the Development page, picks 2026-12-02 and activates its first header (id 2).</summary>
        private void PickOedHeader()
        {
            Get<UltraTabControl>("tabMain").SelectedTab = Get<UltraTabPageControl>("pageDevelopment").Tab;
            Assert.IsEmpty(FormDriver.Answer(DialogResult.OK, () => Get<UltraCombo>("ultraComboOEDDate").SelectedIndex = 0));
            Activate("gridOedHdr", 0);
        }

        /// <summary>Sets the range to the given days of September 2019 and presses a loader button.</summary>
        private void Load(string button, int first, int last)
        {
            Get<DateTimePicker>("dateStart").Value = new DateTime(2019, 9, first);
            Get<DateTimePicker>("dateEnd").Value = new DateTime(2019, 9, last);
            Assert.IsEmpty(FormDriver.Click(m_form, button));
        }

        /// <summary>Makes the grid's row current, as a click on it does.</summary>
        private void Activate(string grid, int row)
        {
            DataGridView view = Get<UltraGrid>(grid);
            view.CurrentCell = view.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>The column's values over the grid's rows, comma-joined.</summary>
        private string Column(string grid, string column)
        {
            return string.Join(",", Get<UltraGrid>(grid).Rows.GetRowEnumerator(GridRowType.DataRow).Select(r => r.Cells[column].Value.ToString()));
        }

        private string Query(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(m_folder, "Database", "BWBridge.db")))
            {
                connection.Open();
                return new SQLiteCommand(sql, connection).ExecuteScalar().ToString();
            }
        }

        private T Get<T>(string field)
        {
            return FormDriver.Get<T>(m_form, field);
        }
        #endregion Helpers
    }
}
