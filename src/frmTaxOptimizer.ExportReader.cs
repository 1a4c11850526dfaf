/*
 * Reads the comma-separated quote and sales order export files into two DataTables and binds each
 * to its tax preview grid. Each reader clears its table, resets the header state shared across
 * calls, and hands every line in file order to AddGridLineByType. AddGridLineByType turns header,
 * detail and summary records into rows, using form fields for the current document (id, company,
 * dates, open-document flag) and for the running GridId and line number. After each summary record
 * the reader scans the table twice, so that only the document's header row ends up holding its tax
 * and ship-to address. A third quote reader, ReadQuotesIntoTaxPreviewGrid_BAKUP, does the same
 * parsing inline with its own local counters and state.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace BusinessWorksBridge
{
    public partial class frmTaxOptimizer : Form
    {
        /// <summary>
        /// Builds zero, one or two rows from one export line. A header record opens a document and
        /// stores its values in the header_* fields, which later detail and summary rows copy.
        /// Detail and summary records only produce rows while bValidHeader is true. A new row is
        /// made on every call, but it is added only if a branch filled its Document column. GridId
        /// goes up by one for each row filled.
        /// </summary>
        private void AddGridLineByType(TargetGrid targetGrid, string line)
        {
            // The record codes and document name depend on targetGrid. Any value other than
            // SalesQuote is handled as a sales order.
            string record_type_header = "";
            string record_type_line = "";
            string record_type_summary = "";
            string record_type_freight = "";

            string document_name = "";

            if (targetGrid == TargetGrid.SalesQuote)
            {
                document_name = "Quote";

                record_type_header = "QTEHDR";
                record_type_line = "QTELI";
                record_type_summary = "QTESUM";
                record_type_freight = "FREIGHT";

                // NewRow gives a row with the target table's columns that is not yet in the table.
                // It only joins the table at the end of the method.
                dr = m_dtSalesQuotes.NewRow();
            }
            else
            {
                document_name = "Sales Order";

                record_type_header = "SOHDR";
                record_type_line = "SOLI";
                record_type_summary = "SOSUM";
                record_type_freight = "FREIGHT";

                dr = m_dtSalesOrders.NewRow();
            }

            try
            {
                // All column indexes below refer to this array. A line with fewer fields than an
                // index used throws, which the catch below reports.
                string[] split_line = SplitQuoted(line, ',', '\"');

                // Contains is used, so a first field that only includes the code also matches. A
                // header resets line_number and reopens the document even if the previous document
                // never reached its summary; that document's rows then stay in the table without
                // the summary passes.
                if (split_line[0].Contains(record_type_header))
                {
                    bValidHeader = true;
                    line_number = 0;

                    // get quote header info
                    header_company = split_line[1];
                    // Column 3 is kept as shown, and is also padded into the document id below.
                    header_sage_id = split_line[3];
                    header_description = split_line[4];

                    // The two exports put the order date in different columns (5 for quotes, 6 for
                    // sales orders). Required and release dates are read from 8 and 9 in both.
                    if (targetGrid == TargetGrid.SalesQuote)
                    {
                        header_order_date = split_line[5];          
                        header_release_date = split_line[9];
                        header_required_date = split_line[8];
                    }
                    else
                    {
                        header_order_date = split_line[6];
                        header_release_date = split_line[9];
                        header_required_date = split_line[8];
                    }
                    
                    // The option text must match exactly. Any other value, including an empty one,
                    // falls through to the order date. For example, with the required-date option
                    // and a column 8 that IsDateTime rejects, the invoice date becomes the order
                    // date.
                    if(m_avalara_invoice_date_option == "Required Date if presesnt, otherwise, Order Date")
                    {
                        if (IsDateTime(header_required_date))
                        {
                            header_invoice_date = header_required_date;
                        }
                        else
                        {
                            header_invoice_date = header_order_date;
                        }
                    }
                    else if(m_avalara_invoice_date_option == "Release Date if present, otherwise, Order Date")
                    {
                        if (IsDateTime(header_release_date))
                        {
                            header_invoice_date = header_release_date;
                        }
                        else
                        {
                            header_invoice_date = header_order_date;
                        }
                    }
                    else
                    {
                        header_invoice_date = header_order_date;
                    }

                    // The company code plus the Sage id left-padded with zeros to 12 characters.
                    // For example, company "ABC" and id "1234" give "ABC000000001234". Ids longer
                    // than 12 characters are kept whole. The readers use this key to find every
                    // row of the document.
                    header_document_id = split_line[1] + split_line[3].PadLeft(12, '0');

                    // GridId runs across the whole file and is only reset by the readers, so it is
                    // unique per row within one read.
                    GridId++;
                    dr["GridId"] = GridId;
                    dr["Select"] = false;
                    dr["Document"] = document_name;
                    dr["Type"] = record_type_header;
                    dr["Company"] = header_company;
                    dr["Sage Id"] = header_sage_id;
                    dr["Document Id"] = header_document_id;
                    dr["Date"] = header_order_date;
                    dr["Invoice Date"] = header_invoice_date;
                    dr["Description"] = header_description;
                    // The header's taxable flag comes from column 13.
                    dr["IsTaxable"] = split_line[13];

                }
                else if (bValidHeader && split_line[0].Contains(record_type_line) && (split_line[1] != "H" && split_line[1] != "V"))
                {
                    // Only detail records whose column 1 is neither H nor V get here. Those two
                    // kinds add no row and leave line_number and GridId unchanged.
                    line_number++;

                    GridId++;

                    // Column 1 selects the layout and a fixed Item Code text. L (labor) and N
                    // (non-stock) read Qty, Price, Amount and IsTaxable from columns 5, 6, 8 and
                    // 10.
                    if (split_line[1] == "L")
                    {
                        dr["GridId"] = GridId;
                        dr["Select"] = false;
                        dr["Document"] = document_name;
                        dr["Type"] = record_type_line;
                        dr["Document Id"] = header_document_id;
                        dr["Company"] = header_company;
                        dr["Sage Id"] = header_sage_id;
                        dr["Date"] = header_order_date;
                        dr["Invoice Date"] = header_invoice_date;
                        dr["Description"] = header_description;
                        dr["Line #"] = line_number;
                        dr["Item Code"] = "Labor";
                        dr["Line Description"] = split_line[2];
                        dr["Qty"] = split_line[5];
                        dr["Price"] = split_line[6];
                        dr["Amount"] = split_line[8];
                        dr["IsTaxable"] = split_line[10];
                    }
                    else if (split_line[1] == "N")
                    {
                        dr["GridId"] = GridId;
                        dr["Select"] = false;
                        dr["Document"] = document_name;
                        dr["Type"] = record_type_line;
                        dr["Document Id"] = header_document_id;
                        dr["Company"] = header_company;
                        dr["Sage Id"] = header_sage_id;
                        dr["Date"] = header_order_date;
                        dr["Invoice Date"] = header_invoice_date;
                        dr["Description"] = header_description;
                        dr["Line #"] = line_number;
                        dr["Item Code"] = "Non-stock";
                        dr["Line Description"] = split_line[2];
                        dr["Qty"] = split_line[5];
                        dr["Price"] = split_line[6];
                        dr["Amount"] = split_line[8];
                        dr["IsTaxable"] = split_line[10];

                    }
                    else if (split_line[1] == "M")
                    {
                        // M (misc. charge) has no quantity column: Qty is fixed at 1, and Price,
                        // Amount and IsTaxable come from columns 5, 7 and 9.
                        dr["GridId"] = GridId;
                        dr["Select"] = false;
                        dr["Document"] = document_name;
                        dr["Type"] = record_type_line;
                        dr["Document Id"] = header_document_id;
                        dr["Company"] = header_company;
                        dr["Sage Id"] = header_sage_id;
                        dr["Date"] = header_order_date;
                        dr["Invoice Date"] = header_invoice_date;
                        dr["Description"] = header_description;
                        dr["Line #"] = line_number;
                        dr["Item Code"] = "Misc. charge";
                        dr["Line Description"] = split_line[2];
                        dr["Qty"] = 1;
                        dr["Price"] = split_line[5];
                        dr["Amount"] = split_line[7];
                        dr["IsTaxable"] = split_line[9];
                    }
                    else
                    {
                        // Any other code carries an item code in column 2 and a description in
                        // column 3. This shifts the later fields to 6, 7, 9 and 11.
                        dr["GridId"] = GridId;
                        dr["Select"] = false;
                        dr["Document"] = document_name;
                        dr["Type"] = record_type_line;
                        dr["Document Id"] = header_document_id;
                        dr["Company"] = header_company;
                        dr["Sage Id"] = header_sage_id;
                        dr["Date"] = header_order_date;
                        dr["Invoice Date"] = header_invoice_date;
                        dr["Description"] = header_description;
                        dr["Line #"] = line_number;
                        dr["Item Code"] = split_line[2];
                        dr["Line Description"] = split_line[3];
                        dr["Qty"] = split_line[6];
                        dr["Price"] = split_line[7];
                        dr["Amount"] = split_line[9];
                        dr["IsTaxable"] = split_line[11];
                    }

                }
                else if (bValidHeader && split_line[0].Contains(record_type_summary))
                {
                    // Closing the document first means later detail lines are ignored until the
                    // next header, even if the freight step below throws. Column 9 is read as a
                    // decimal with the current culture; a blank or non-numeric value adds no
                    // freight line.
                    bValidHeader = false;

                    //The default export has no freight detail line,
                    //so add one when a default freight code is configured and the summary carries a freight amount
                    if (txtConfigDefaultFreightCode.Text.Trim() != "" && decimal.TryParse(split_line[9], out decimal freight) && freight > 0)
                    {
                        line_number++;

                        GridId++;

                        // A second row is needed because the summary row is still being filled.
                        // The freight row is added to the table at once, so it comes before the
                        // summary row, which is added after the try block.
                        DataRow drFreight;
                        if (targetGrid == TargetGrid.SalesQuote)
                        {
                            drFreight = m_dtSalesQuotes.NewRow();
                        }
                        else
                        {
                            drFreight = m_dtSalesOrders.NewRow();
                        }

                        drFreight["GridId"] = GridId;
                        drFreight["Select"] = false;
                        drFreight["Document"] = document_name;
                        drFreight["Type"] = record_type_freight;
                        drFreight["Document Id"] = header_document_id;
                        drFreight["Company"] = header_company;
                        drFreight["Sage Id"] = header_sage_id;
                        drFreight["Date"] = header_order_date;
                        drFreight["Invoice Date"] = header_invoice_date;
                        drFreight["Description"] = header_description;
                        drFreight["Line #"] = line_number;
                        drFreight["Item Code"] = "Freight";
                        drFreight["Line Description"] = "Freight Charge";
                        drFreight["Qty"] = 1;
                        // Price and Amount get the raw column 9 text, not the parsed decimal.
                        // Quantity is fixed at 1 and the line is always marked taxable.
                        drFreight["Price"] = split_line[9];
                        drFreight["Amount"] = split_line[9];
                        drFreight["IsTaxable"] = "Y";

                        if (targetGrid == TargetGrid.SalesQuote)
                        {
                            m_dtSalesQuotes.Rows.Add(drFreight);
                        }
                        else
                        {
                            m_dtSalesOrders.Rows.Add(drFreight);
                        }
                    }

                    // The summary row carries no Line # or Item Code. It holds the document's tax
                    // and ship-to address at the moment it is added.
                    GridId++;
                    dr["GridId"] = GridId;
                    dr["Select"] = false;
                    dr["Document"] = document_name;
                    dr["Type"] = record_type_summary;
                    dr["Document Id"] = header_document_id;
                    dr["Company"] = header_company;
                    dr["Sage Id"] = header_sage_id;
                    dr["Date"] = header_order_date;
                    dr["Invoice Date"] = header_invoice_date;
                    dr["Description"] = header_description;
                    // The reader methods set this Tax to DBNull and blank the address once the
                    // summary has been processed, because only the header row keeps those values.
                    dr["Tax"] = split_line[5];
                    dr["Ship To Address1"] = split_line[17];
                    dr["Ship To Address2"] = split_line[18];
                    dr["Ship To Address3"] = "";
                    dr["Ship To City"] = split_line[19];
                    dr["Ship To State"] = split_line[20];
                    dr["Ship To Zip"] = split_line[21];
                    // Country is always US and Address3 is always blank, since the export line
                    // supplies neither.
                    dr["Ship To Country"] = "US";
                    dr["IsTaxable"] = "Y";
                }
            }
            catch (Exception ex)
            {
                // The error is shown and processing carries on, so any state already changed is
                // kept, such as bValidHeader or a raised GridId. A row whose Document column was
                // filled before the exception is still added below, with its later columns unset.
                MessageBox.Show(ex.ToString());

            }

            // Document is empty only when no branch ran, for example on an unknown record type or
            // a detail line with no open header. Such lines are dropped.
            if (dr["Document"].ToString() != "")
            {
                if (targetGrid == TargetGrid.SalesQuote)
                {
                    m_dtSalesQuotes.Rows.Add(dr);
                }
                else // targetGrid == TargetGrid.SalesOrder
                {
                    m_dtSalesOrders.Rows.Add(dr);
                }
            }

        }

        /// <summary>
        /// Loads the quote export into m_dtSalesQuotes through AddGridLineByType. After each QTESUM
        /// line it sets that quote's header tax and ship-to address, then binds the result to
        /// gridTaxPreviewQuotes.
        /// </summary>
        private void ReadQuotesIntoTaxPreviewGrid()
        {
            // Clear removes the rows but keeps the columns, so NewRow in AddGridLineByType still
            // has the full schema.
            m_dtSalesQuotes.Clear();

            // reset those values since we will start from file top always
            header_company = "";
            // The header dates and invoice date are not cleared here. No row reads them before the
            // next header sets them, because bValidHeader starts false.
            header_sage_id = "";
            header_description = "";
            header_order_date = "";
            header_document_id = "";
            bValidHeader = false;
            GridId = 0;
            line_number = 0;

            // With no file, the method shows a notice and returns before the grid is rebound,
            // leaving the table empty.
            if (!System.IO.File.Exists(m_sage_export_QUOTE_file_name))
            {
                MessageBox.Show("No Quotes Found.", "Notification");
                return;
            }

            // Errors on single lines are caught inside the loop, so one bad line does not stop the
            // rest of the file from being read.
            System.IO.StreamReader srQuotes = new System.IO.StreamReader(m_sage_export_QUOTE_file_name);

            string line;
            string[] split_line;

            while ((line = srQuotes.ReadLine()) != null)
            {
                try
                {
                    // The line is split here too, because this method needs column 0 and the
                    // summary's tax and address columns itself.
                    split_line = SplitQuoted(line, ',', '\"');

                    // This must run before the QTESUM check. It adds the summary row (and any
                    // freight row), so the passes below reach every row of the document while
                    // header_document_id still names it.
                    AddGridLineByType(TargetGrid.SalesQuote, line);

                    // Unlike AddGridLineByType, this check does not require an open header. A
                    // QTESUM with no open document reruns both passes for the last
                    // header_document_id.
                    if (split_line[0].Contains("QTESUM"))
                    {
                        //set document tax location in details of Quote
                        for (int i = 0; i < m_dtSalesQuotes.Rows.Count; i++)
                        {
                            // The pass scans the whole table, not only the new rows. If a document
                            // id repeats later in the file, the earlier rows with that id are
                            // rewritten as well.
                            if (m_dtSalesQuotes.Rows[i]["Document"].ToString() == "Quote" && m_dtSalesQuotes.Rows[i]["Document Id"].ToString() == header_document_id)
                            {
                                //document tax on header
                                if (m_dtSalesQuotes.Rows[i]["Type"].ToString() == "QTEHDR")
                                {
                                    //split_line[1]...[3] contain the taxing provider codes
                                    //split_line[4]...[6] contain the matching taxes
                                    if (split_line[1] == "AVA") //sage taxing provider code
                                    {
                                        // The first slot holding AVA wins. For example, column 1
                                        // "UPS" and column 2 "AVA" take the tax from column 5.
                                        // With no AVA slot, the header's Tax and Avalara Tax keep
                                        // their earlier values.
                                        m_dtSalesQuotes.Rows[i]["Tax"] = split_line[4];
                                        m_dtSalesQuotes.Rows[i]["Avalara Tax"] = split_line[4];
                                    }
                                    else if (split_line[2] == "AVA") //sage taxing provider code
                                    {
                                        m_dtSalesQuotes.Rows[i]["Tax"] = split_line[5];
                                        m_dtSalesQuotes.Rows[i]["Avalara Tax"] = split_line[5];
                                    }
                                    else if (split_line[3] == "AVA") //sage taxing provider code
                                    {
                                        m_dtSalesQuotes.Rows[i]["Tax"] = split_line[6];
                                        m_dtSalesQuotes.Rows[i]["Avalara Tax"] = split_line[6];
                                    }
                                    else
                                    {
                                        //unknwon taxing provider code
                                    }
                                }

                                //populate all document lines, detail,freight and summary
                                //set overwrite tax and shipping address for all lines to have additional column in grid for copy paste and Excel validation
                                m_dtSalesQuotes.Rows[i]["Ship To Address1"] = split_line[17];
                                m_dtSalesQuotes.Rows[i]["Ship To Address2"] = split_line[18];
                                m_dtSalesQuotes.Rows[i]["Ship To Address3"] = "";
                                m_dtSalesQuotes.Rows[i]["Ship To City"] = split_line[19];
                                m_dtSalesQuotes.Rows[i]["Ship To State"] = split_line[20];
                                m_dtSalesQuotes.Rows[i]["Ship To Zip"] = split_line[21];
                                m_dtSalesQuotes.Rows[i]["Ship To Country"] = "US";
                            }
                        }

                        //erase tax in the QTELI and QTESUM documents 
                        for (int i = 0; i < m_dtSalesQuotes.Rows.Count; i++)
                        {
                            if (m_dtSalesQuotes.Rows[i]["Document"].ToString() == "Quote" && m_dtSalesQuotes.Rows[i]["Document Id"].ToString() == header_document_id)
                            {
                                if (m_dtSalesQuotes.Rows[i]["Type"].ToString() != "QTEHDR")
                                {
                                    m_dtSalesQuotes.Rows[i]["Tax"] = DBNull.Value;
                                    m_dtSalesQuotes.Rows[i]["Ship To Address1"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Address2"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Address3"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To City"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To State"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Zip"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Country"] = "";
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

            // The reader is closed only here, after the loop has consumed the whole file.
            srQuotes.Close();

            //populate grid with tax info
            m_dtSalesQuotes.TableName = "SalesQuotes";

            // The view is pointed at the refilled table before binding, so the grid shows the rows
            // just read.
            m_dvSalesQuotes.Table = m_dtSalesQuotes;
			
			// Assigning null first means the next assignment is a real change even when the same
			// view object was bound before.
			gridTaxPreviewQuotes.DataSource = null;

            gridTaxPreviewQuotes.DataSource = m_dvSalesQuotes;
            gridTaxPreviewQuotes.DataBind();

            // Band 0 is the top-level band, which holds the table's columns. The resize fits them
            // to the rows now visible.
            Infragistics.Win.UltraWinGrid.UltraGridBand gridLayoutBand = gridTaxPreviewQuotes.DisplayLayout.Bands[0];

            gridLayoutBand.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);

            //Column level formats
            gridLayoutBand.Columns["Qty"].Format = "#.##";
            gridLayoutBand.Columns["Price"].Format = "#.##";
            gridLayoutBand.Columns["Amount"].Format = "#.##";
        }

        /// <summary>
        /// Same flow as the quote reader, applied to the sales order export: SOHDR/SOLI/SOSUM
        /// records go into m_dtSalesOrders, and the result is bound to gridTaxPreviewSalesOrders.
        /// </summary>
        private void ReadSalesOrdersIntoTaxPreviewGrid()
        {
            // Only the rows are removed; the columns stay for NewRow.
            m_dtSalesOrders.Clear();

            // reset those values since we will start from file top always
            header_company = "";
            // As in the quote reader, the dates left uncleared are reassigned by the next SOHDR
            // before any row uses them.
            header_sage_id = "";            
            header_description = "";
            header_order_date = "";
            header_document_id = "";            
            bValidHeader = false;
            GridId = 0;
            line_number = 0;

            // A missing file leaves the table empty and the grid binding unchanged.
            if (!System.IO.File.Exists(m_sage_export_SALESORDER_file_name))
            {
                MessageBox.Show("No Sales Orders Found.", "Notification");
                return;
            }

            // Per-line errors are caught inside the loop, so reading continues to the end of the
            // file.
            System.IO.StreamReader srSalesOrders = new System.IO.StreamReader(m_sage_export_SALESORDER_file_name);

            string line;
            string[] split_line;

            while ((line = srSalesOrders.ReadLine()) != null)
            {
                try
                {
                    split_line = SplitQuoted(line, ',', '\"');   

                    // This must run before the SOSUM check. It adds the summary and any freight
                    // row, and header_document_id still names this order for the passes below.
                    AddGridLineByType(TargetGrid.SalesOrder, line);

                    // This check does not look at bValidHeader. A stray SOSUM reruns both passes
                    // for the last document id.
                    if (split_line[0].Contains("SOSUM"))
                    {
                        //set document tax location in details of Sales Order
                        for (int i = 0; i < m_dtSalesOrders.Rows.Count; i++)
                        {
                            // All rows in the table with this Document Id are matched, including
                            // rows from an earlier order with the same id.
                            if (m_dtSalesOrders.Rows[i]["Document"].ToString() == "Sales Order" && m_dtSalesOrders.Rows[i]["Document Id"].ToString() == header_document_id)
                            {
                                //document tax on header
                                if (m_dtSalesOrders.Rows[i]["Type"].ToString() == "SOHDR")
                                {
                                    //split_line[1]...[3] contain the taxing provider codes
                                    //split_line[4]...[6] contain the matching taxes
                                    if (split_line[1] == "AVA") //sage taxing provider code
                                    {
                                        // The tax is taken from the first provider slot that holds
                                        // AVA (columns 1 to 3 map to 4 to 6). With no AVA slot,
                                        // the header tax stays as it was.
                                        m_dtSalesOrders.Rows[i]["Tax"] = split_line[4];
                                        m_dtSalesOrders.Rows[i]["Avalara Tax"] = split_line[4];
                                    }
                                    else if (split_line[2] == "AVA") //sage taxing provider code
                                    {
                                        m_dtSalesOrders.Rows[i]["Tax"] = split_line[5];
                                        m_dtSalesOrders.Rows[i]["Avalara Tax"] = split_line[5];
                                    }
                                    else if (split_line[3] == "AVA") //sage taxing provider code
                                    {
                                        m_dtSalesOrders.Rows[i]["Tax"] = split_line[6];
                                        m_dtSalesOrders.Rows[i]["Avalara Tax"] = split_line[6];
                                    }
                                    else
                                    {
                                        //unknwon taxing provider code
                                    }
                                }

                                //populate all document lines, detail,freight and summary
                                //set overwrite tax and shipping address for all lines to have additional column in grid for copy paste and Excel validation
                                m_dtSalesOrders.Rows[i]["Ship To Address1"] = split_line[17];
                                m_dtSalesOrders.Rows[i]["Ship To Address2"] = split_line[18];
                                m_dtSalesOrders.Rows[i]["Ship To Address3"] = "";
                                m_dtSalesOrders.Rows[i]["Ship To City"] = split_line[19];
                                m_dtSalesOrders.Rows[i]["Ship To State"] = split_line[20];
                                m_dtSalesOrders.Rows[i]["Ship To Zip"] = split_line[21];
                                m_dtSalesOrders.Rows[i]["Ship To Country"] = "US";
                            }
                        }

                        //erase tax in the SOLI and SOSUM documents 
                        for (int i = 0; i < m_dtSalesOrders.Rows.Count; i++)
                        {
                            if (m_dtSalesOrders.Rows[i]["Document"].ToString() == "Sales Order" && m_dtSalesOrders.Rows[i]["Document Id"].ToString() == header_document_id)
                            {
                                if (m_dtSalesOrders.Rows[i]["Type"].ToString() != "SOHDR")
                                {
                                    m_dtSalesOrders.Rows[i]["Tax"] = DBNull.Value;
                                    m_dtSalesOrders.Rows[i]["Ship To Address1"] = "";
                                    m_dtSalesOrders.Rows[i]["Ship To Address2"] = "";
                                    m_dtSalesOrders.Rows[i]["Ship To Address3"] = "";
                                    m_dtSalesOrders.Rows[i]["Ship To City"] = "";
                                    m_dtSalesOrders.Rows[i]["Ship To State"] = "";
                                    m_dtSalesOrders.Rows[i]["Ship To Zip"] = "";
                                    m_dtSalesOrders.Rows[i]["Ship To Country"] = "";
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

            // Closed after the last line has been read.
            srSalesOrders.Close();

            // The table is named before the view and grid see it.
            m_dtSalesOrders.TableName = "SalesOrders";

            //populate grid with tax info
            m_dvSalesOrders.Table = m_dtSalesOrders;

            // Clearing first makes the following assignment a change even if the same view was
            // already bound.
            gridTaxPreviewSalesOrders.DataSource = null;
            gridTaxPreviewSalesOrders.DataSource = m_dvSalesOrders;
            gridTaxPreviewSalesOrders.DataBind();

            // The top-level band holds the order columns. They are sized to the rows now visible.
            Infragistics.Win.UltraWinGrid.UltraGridBand gridLayoutBand = gridTaxPreviewSalesOrders.DisplayLayout.Bands[0];

            gridLayoutBand.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);

            //Column level formats
            gridLayoutBand.Columns["Qty"].Format = "#.##";
            gridLayoutBand.Columns["Price"].Format = "#.##";
            gridLayoutBand.Columns["Amount"].Format = "#.##";
        }

        /// <summary>
        /// Parses the quote export without AddGridLineByType, keeping its counters and document
        /// values in locals. It adds each row as soon as it is built and runs the same two passes
        /// after every QTESUM. It writes no Invoice Date and adds no freight row.
        /// </summary>
        private void ReadQuotesIntoTaxPreviewGrid_BAKUP()
        {
            m_dtSalesQuotes.Clear();

            if (!System.IO.File.Exists(m_sage_export_QUOTE_file_name))
            {
                MessageBox.Show("No Quotes Found.", "Notification");
                return;
            }

            // These locals hide the form's GridId, line_number and bValidHeader fields, so this
            // method leaves those fields unchanged. dr is still the shared form field. Detail and
            // summary lines count only between a QTEHDR and its QTESUM.
            int GridId = 0;
            int line_number = 0;

            string line;
            string[] split_line;

            // These locals hold the current quote's header values in place of the header_* fields.
            // They carry over from a QTEHDR to its detail and summary lines.
            string quote_company = "";
            string quote_sage_id = "";
            string quote_description = "";
            string quote_date = "";
            string quote_document_id = "";
            bool bValidHeader = false;

            System.IO.StreamReader sr = new System.IO.StreamReader(m_sage_export_QUOTE_file_name);

            while ((line = sr.ReadLine()) != null)
            {
                try
                {
                    split_line = SplitQuoted(line, ',', '\"');

                    // The header row is added at once, so the passes after the summary can find it
                    // by its Document Id.
                    if (split_line[0].Contains("QTEHDR"))
                    {
                        bValidHeader = true;

                        line_number = 0;

                        // get quote header info
                        quote_company = split_line[1];
                        quote_sage_id = split_line[3];
                        quote_description = split_line[4];
                        quote_date = split_line[5];
                        // This is the same key scheme as AddGridLineByType: the company plus the
                        // id padded to 12 characters.
                        quote_document_id = split_line[1] + split_line[3].PadLeft(12, '0');

                        GridId++;
                        dr = m_dtSalesQuotes.NewRow();

                        dr["GridId"] = GridId;
                        dr["Select"] = false;
                        dr["Document"] = "Quote";
                        dr["Type"] = "QTEHDR";
                        dr["Company"] = quote_company;
                        dr["Sage Id"] = quote_sage_id;
                        dr["Document Id"] = quote_document_id;
                        dr["Date"] = quote_date;
                        dr["Description"] = quote_description;
                        dr["IsTaxable"] = split_line[13];

                        m_dtSalesQuotes.Rows.Add(dr);
                    }
                    else if (bValidHeader && split_line[0].Contains("QTELI") && (split_line[1] != "H" && split_line[1] != "V"))
                    {
                        // H and V detail lines are skipped before here, so they take no line
                        // number or GridId.
                        line_number++;
                        GridId++;

                        dr = m_dtSalesQuotes.NewRow();

                        if (split_line[1] == "L")
                        {
                            dr["GridId"] = GridId;
                            dr["Select"] = false;
                            dr["Document"] = "Quote";
                            dr["Type"] = "QTELI";
                            dr["Document Id"] = quote_document_id;
                            dr["Company"] = quote_company;
                            dr["Sage Id"] = quote_sage_id;
                            dr["Date"] = quote_date;
                            dr["Description"] = quote_description;
                            dr["Line #"] = line_number;
                            dr["Item Code"] = "Labor";
                            dr["Line Description"] = split_line[2];
                            dr["Qty"] = split_line[9];
                            dr["Price"] = split_line[6];
                            dr["Amount"] = split_line[8];
                            dr["IsTaxable"] = split_line[10];
                        }
                        else if (split_line[1] == "N")
                        {
                            dr["GridId"] = GridId;
                            dr["Select"] = false;
                            dr["Document"] = "Quote";
                            dr["Type"] = "QTELI";
                            dr["Document Id"] = quote_document_id;
                            dr["Company"] = quote_company;
                            dr["Sage Id"] = quote_sage_id;
                            dr["Date"] = quote_date;
                            dr["Description"] = quote_description;
                            dr["Line #"] = line_number;
                            dr["Item Code"] = "Non-stock";
                            dr["Line Description"] = split_line[2];
                            dr["Qty"] = split_line[9];
                            dr["Price"] = split_line[6];
                            dr["Amount"] = split_line[8];
                            dr["IsTaxable"] = split_line[10];

                        }
                        else if (split_line[1] == "M")
                        {
                            dr["GridId"] = GridId;
                            dr["Select"] = false;
                            dr["Document"] = "Quote";
                            dr["Type"] = "QTELI";
                            dr["Document Id"] = quote_document_id;
                            dr["Company"] = quote_company;
                            dr["Sage Id"] = quote_sage_id;
                            dr["Date"] = quote_date;
                            dr["Description"] = quote_description;
                            dr["Line #"] = line_number;
                            dr["Item Code"] = "Misc. charge";
                            dr["Line Description"] = split_line[2];
                            dr["Qty"] = 1;
                            dr["Price"] = split_line[5];
                            dr["Amount"] = split_line[7];
                            dr["IsTaxable"] = split_line[9];
                        }
                        else
                        {
                            dr["GridId"] = GridId;
                            dr["Select"] = false;
                            dr["Document"] = "Quote";
                            dr["Type"] = "QTELI";
                            dr["Document Id"] = quote_document_id;
                            dr["Company"] = quote_company;
                            dr["Sage Id"] = quote_sage_id;
                            dr["Date"] = quote_date;
                            dr["Description"] = quote_description;
                            dr["Line #"] = line_number;
                            dr["Item Code"] = split_line[2];
                            dr["Line Description"] = split_line[3];
                            dr["Qty"] = split_line[6];
                            dr["Price"] = split_line[7];
                            dr["Amount"] = split_line[9];
                            dr["IsTaxable"] = split_line[11];

                        }

                        // Each accepted detail line adds exactly one row, whichever layout branch
                        // filled it.
                        m_dtSalesQuotes.Rows.Add(dr);
                    }
                    else if (bValidHeader && split_line[0].Contains("QTESUM"))
                    {
                        // Clearing the flag first means detail lines after this summary are
                        // ignored until the next QTEHDR.
                        bValidHeader = false;

                        GridId++;
                        dr = m_dtSalesQuotes.NewRow();

                        dr["GridId"] = GridId;
                        dr["Select"] = false;
                        dr["Document"] = "Quote";
                        dr["Type"] = "QTESUM";
                        dr["Document Id"] = quote_document_id;
                        dr["Company"] = quote_company;
                        dr["Sage Id"] = quote_sage_id;
                        dr["Date"] = quote_date;
                        dr["Description"] = quote_description;
                        dr["Tax"] = split_line[5];
                        dr["Ship To Address1"] = split_line[17];
                        dr["Ship To Address2"] = split_line[18];
                        dr["Ship To Address3"] = "";
                        dr["Ship To City"] = split_line[19];
                        dr["Ship To State"] = split_line[20];
                        dr["Ship To Zip"] = split_line[21];
                        dr["Ship To Country"] = "US";
                        dr["IsTaxable"] = "Y";
                        

                        // The summary row is added before the passes so they cover it too. The
                        // second pass then clears its Tax and address.
                        m_dtSalesQuotes.Rows.Add(dr);

                        //populate records from start point of the quote document id until this summary line for avalara taxing provider
                        //set document tax location in details of Quote
                        for (int i = 0; i < m_dtSalesQuotes.Rows.Count; i++)
                        {
                            // The whole table is scanned for this quote's id, so earlier rows with
                            // the same id are updated as well.
                            if (m_dtSalesQuotes.Rows[i]["Document"].ToString() == "Quote" && m_dtSalesQuotes.Rows[i]["Document Id"].ToString() == quote_document_id )
                            {
                                //document tax on header
                                if (m_dtSalesQuotes.Rows[i]["Type"].ToString() == "QTEHDR" )
                                {
                                    //split_line[1]...[3] contain the taxing provider codes
                                    //split_line[4]...[6] contain the matching taxes
                                    if (split_line[1] == "AVA") //sage taxing provider code
                                    {
                                        // The tax comes from the first slot holding AVA. If none
                                        // does, the header's Tax and Avalara Tax are left unset.
                                        m_dtSalesQuotes.Rows[i]["Tax"] = split_line[4];
                                        m_dtSalesQuotes.Rows[i]["Avalara Tax"] = split_line[4];
                                    }
                                    else if (split_line[2] == "AVA") //sage taxing provider code
                                    {
                                        m_dtSalesQuotes.Rows[i]["Tax"] = split_line[5];
                                        m_dtSalesQuotes.Rows[i]["Avalara Tax"] = split_line[5];
                                    }
                                    else if (split_line[3] == "AVA") //sage taxing provider code
                                    {
                                        m_dtSalesQuotes.Rows[i]["Tax"] = split_line[6];
                                        m_dtSalesQuotes.Rows[i]["Avalara Tax"] = split_line[6];
                                    }
                                    else
                                    {
                                        //unknwon taxing provider code
                                    }
                                }

                                //populate all document lines, detail,freight and summary
                                //set overwrite tax and shipping address for all lines to have additional column in grid for copy paste and Excel validation
                                m_dtSalesQuotes.Rows[i]["Ship To Address1"] = split_line[17];
                                m_dtSalesQuotes.Rows[i]["Ship To Address2"] = split_line[18];
                                m_dtSalesQuotes.Rows[i]["Ship To Address3"] = "";
                                m_dtSalesQuotes.Rows[i]["Ship To City"] = split_line[19];
                                m_dtSalesQuotes.Rows[i]["Ship To State"] = split_line[20];
                                m_dtSalesQuotes.Rows[i]["Ship To Zip"] = split_line[21];
                                m_dtSalesQuotes.Rows[i]["Ship To Country"] = "US";

                            }
                        }

                        //erase tax in the QTELI and QTESUM documents 
                        for (int i = 0; i < m_dtSalesQuotes.Rows.Count; i++)
                        {
                            // This runs after the address copy above, leaving tax and address only
                            // on the QTEHDR row.
                            if (m_dtSalesQuotes.Rows[i]["Document"].ToString() == "Quote" && m_dtSalesQuotes.Rows[i]["Document Id"].ToString() == quote_document_id)
                            {
                                if (m_dtSalesQuotes.Rows[i]["Type"].ToString() != "QTEHDR")
                                {
                                    m_dtSalesQuotes.Rows[i]["Tax"] = DBNull.Value;
                                    m_dtSalesQuotes.Rows[i]["Ship To Address1"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Address2"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Address3"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To City"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To State"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Zip"] = "";
                                    m_dtSalesQuotes.Rows[i]["Ship To Country"] = "";
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());

                }

            }

            // The file is closed after the loop ends.
            sr.Close();

            //populate grid with tax info
            m_dtSalesQuotes.TableName = "SalesQuotes";
            // The view is attached to the refilled table before the grid is rebound.
            m_dvSalesQuotes.Table = m_dtSalesQuotes;

            // Setting null first makes the rebind to the same view a real change.
            gridTaxPreviewQuotes.DataSource = null;
            gridTaxPreviewQuotes.DataSource = m_dvSalesQuotes;
            gridTaxPreviewQuotes.DataBind();

            Infragistics.Win.UltraWinGrid.UltraGridBand gridLayoutBand = gridTaxPreviewQuotes.DisplayLayout.Bands[0];
            // Columns are sized to the rows now visible. This method sets no number formats.
            gridLayoutBand.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
        }
    }
}
