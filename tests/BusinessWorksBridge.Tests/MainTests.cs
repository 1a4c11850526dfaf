using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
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
    /// The jobs of frmMain (issue 7) and the rules they rest on, driven through the window with the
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

        /// <summary>Job 6: activating a document filters the lines to its Document Id and shows its ReturnModel; Select all / Clear all tick and untick Include.</summary>
        [Test]
        public void SalesOrdersAndInvoicesPage_ActivateFiltersLinesAndSelectClearAll()
        {
            Bind("QTE");
            Activate("gridSalesOrdersAndInvoices", 1);
            Assert.AreEqual("1006", Column("gridSalesOrdersAndInvoiceLines", "Document Line Id"));
            Assert.AreEqual("model 202", Get<TextBox>("txtReturnModel").Text);
            Activate("gridSalesOrdersAndInvoices", 0);
            Assert.AreEqual("1005,1004,1009", Column("gridSalesOrdersAndInvoiceLines", "Document Line Id"));
            Assert.AreEqual("model 201", Get<TextBox>("txtReturnModel").Text);
            FormDriver.Click(m_form, "lnkSelectAll");
            Assert.AreEqual("True,True", Column("gridSalesOrdersAndInvoices", "Include"));
            FormDriver.Click(m_form, "lnkClearAll");
            Assert.AreEqual("False,False", Column("gridSalesOrdersAndInvoices", "Include"));
        }
        #endregion Jobs

        #region Rules
        /// <summary>Job 6, loaders: Load Quotes and the Home button reach the quote loader, Load Sales Orders the order loader, whose SQL the stand-in cannot parse.</summary>
        [Test]
        public void Loaders_ButtonsReachTheirLoaderAndTheStandInSqlErrorSurfaces()
        {
            var buttons = new Dictionary<string, string>
            {
                { "btnRefreshInvoicesAndSalesOrders", "LoadSalesQuotes" }, { "btnSalesOrderAndInvoices", "LoadSalesQuotes" },
                { "btnLoadSalesOrderAndInvoices", "LoadSalesOrdersAndInvoices" }
            };
            foreach (KeyValuePair<string, string> button in buttons)
            {
                Exception error = Assert.Throws<TargetInvocationException>(() => FormDriver.Click(m_form, button.Key)).InnerException;
                StringAssert.Contains("near \"ISNULL\": syntax error", error.Message);
                StringAssert.Contains("frmMain." + button.Value + " ", error.StackTrace);
            }
        }

        /// <summary>Job 5, OED save: an edited header and a line item added through the template row reach BWBridge.db.</summary>
        [Test]
        public void OedSave_WritesEditsAndAddedLineItemsToTheDatabase()
        {
            PickOedHeader();
            Get<UltraGrid>("gridOedHdr").Rows[1].Cells["added_date"].Value = "2026-12-03";
            // Entering the template row at the bottom adds a line item, as a user's click there does.
            DataGridView lines = Get<UltraGrid>("gridOedLineItem");
            Activate("gridOedLineItem", lines.Rows.Count - 1);
            Get<UltraGrid>("gridOedLineItem").Rows[1].Cells["OED_hdr_id"].Value = 2;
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
            Bind("QTE");
            Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[0].Cells["Include"].Value = true;
            Assert.AreEqual(new[] { "Tax Calculation Complete." }, FormDriver.Click(m_form, "btnRunAvalaraTaxComputation"));
            Assert.AreEqual("2.91,0", Column("gridSalesOrdersAndInvoices", "Avalara Tax Calculation"));
            Assert.AreEqual("Sales Order proposal generated. (temporary),", Column("gridSalesOrdersAndInvoices", "Message"));
            StringAssert.Contains("\"totalTax\": 2.91", Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[0].Cells["ReturnModel"].Value.ToString());
            Assert.AreEqual(new[] { "1005:0", "1004:0.73", "1009:2.18", "1006:0" },
                Get<DataView>("m_dvSalesOrderLines").Table.Rows.Cast<DataRow>().Select(r => r["Document Line Id"] + ":" + r["Avalara Tax Calculation"]).ToArray());
        }

        /// <summary>
        /// Job 6, import file: Export to BusinessWorks (quotes) and the Generate menu (sales orders) write a header,
        /// its lines and a summary only for the included second row, the header on the file's first line; opening the file afterwards is the desktop's part.
        /// </summary>
        [TestCase("btnExportToBusinessWorks", "QTE")]
        [TestCase("bWAccessSalesOrderFileToolStripMenuItem", "SO")]
        public void ImportFile_WritesRecordsOnlyForIncludedRows(string control, string tag)
        {
            Bind(tag);
            Get<TextBox>("txtBWGAccessTempDirectory").Text = m_folder;
            Get<UltraGrid>("gridSalesOrdersAndInvoices").Rows[1].Cells["Include"].Value = true;
            Exception error = Assert.Catch(() => FormDriver.Click(m_form, control));
            StringAssert.Contains("Access denied", (error.InnerException ?? error).Message);
            string file = Directory.GetFiles(m_folder, "SalesOrder*.txt").Single();
            string dated = "202.2,202.3,202.4,202.5,202.6,09/14/2019,09/14/2019,09/14/2019,09/14/2019,202.11,202.12,202.13,202.14,202.15,202.16,202.17";
            Assert.AreEqual(new[]
            {
                "/" + tag + "HDR," + dated + ",202.18",
                "/" + tag + "LI,1006.2,1006.3,1006.4,1006.5,1006.6,1006.7,1006.8,1006.9,1006.10,1006.11,1006.12,1006.13",
                "/" + tag + "SUM," + dated
            }, File.ReadAllLines(file));
            Assert.AreEqual(",", Column("gridSalesOrdersAndInvoices", "Message"));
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

        /// <summary>
        /// Shows the Sales Orders and Invoices page with two documents shaped like the loaders' result, as
        /// the loaders bind them: 201 (CA) with lines 1005 (not taxable), 1004 and 1009, and 202 (WA) with
        /// line 1006; 1009 is 3 at 10.00. Field n of document or line k holds "k.n"; a header's Field7 to Field10 are dates.
        /// </summary>
        private void Bind(string tag)
        {
            Get<UltraTabControl>("tabMain").SelectedTab = Get<UltraTabPageControl>("pageSalesOrderAndInvoices").Tab;
            Get<UltraGrid>("gridSalesOrdersAndInvoices").DataSource = Table(
                "Include|Document Id|ShipTO_Address1|ShipTO_Address2|ShipTO_City|ShipTO_State|ShipTO_ZipCode|Avalara Tax Calculation|Message|ReturnModel", tag + "HDR", 19,
                new object[] { false, 201, "123 Main Street", "", "Irvine", "CA", "92615", 0m, "", "model 201" },
                new object[] { false, 202, "100 Pine Street", "Suite 2", "Seattle", "WA", "98101", 0m, "", "model 202" });
            DataView lines = Get<DataView>("m_dvSalesOrderLines");
            lines.Table = Table("Document Id|Document Line Id|IsTaxable|UnitPrice|OrderQty|Avalara Tax Calculation", tag + "LI", 14,
                new object[] { 201, 1005, "F", 20m, 1m, 0m }, new object[] { 201, 1004, "T", 10m, 1m, 0m },
                new object[] { 201, 1009, "T", 10m, 3m, 0m }, new object[] { 202, 1006, "T", 18m, 1m, 0m });
            Get<UltraGrid>("gridSalesOrdersAndInvoiceLines").DataSource = lines;
        }

        /// <summary>A table of the named columns, typed by the first row, followed by Field0 to Field(fields - 1).</summary>
        private static DataTable Table(string names, string tag, int fields, params object[][] rows)
        {
            var table = new DataTable(tag);
            string[] columns = names.Split('|');
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], rows[0][i].GetType());
            }
            Func<object, int, object> field = (key, n) => n == 0 ? "/" : n == 1 ? tag : fields == 19 && n >= 7 && n <= 10 ? (object)new DateTime(2019, 9, 14) : key + "." + n;
            for (int n = 0; n < fields; n++)
            {
                table.Columns.Add("Field" + n, field(0, n).GetType());
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row.Concat(Enumerable.Range(0, fields).Select(n => field(row[1], n))).ToArray());
            }
            return table;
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
