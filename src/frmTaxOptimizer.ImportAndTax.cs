/*
 * Reads exported sales-order records into a preview table, sends selected quote and sales-order
 * documents to AvaTax for tax calculation, and writes the returned tax back into import files.
 * Export files hold each document as a header record (QTEHDR/SOHDR), line records (QTELI/SOLI) and
 * a summary record (QTESUM/SOSUM). A document's key is its company field plus its number padded to
 * twelve digits. CreateAvalaraTrx walks a table's rows for one key in header, line, summary order,
 * building a TransactionBuilder held in the shared field avalara_transaction, and stores the
 * results on the rows. The import-file writers first delete the import file, then append one block
 * per selected header, copying the export lines and replacing the summary's tax column flagged
 * "AVA".
 */
using Avalara.AvaTax.RestClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

//------------------------------------------
// Sage 50 Tax Optimizer 2025 R1
// 
// This program can be used to update Sales Quotes or Sales Orders that have been
// previously created and exported from Sage.
// Creates a file for import into Sage.
//
// Sage records may contain both original taxes and Avalara taxes for comparison purposes.
//------------------------------------------

namespace BusinessWorksBridge
{
    public partial class frmTaxOptimizer : Form
    {
        /// <summary>
        /// Rebuilds m_dtSalesOrders from the sales-order export file, adding one row for each
        /// header, each kept line and each summary record, then binds it to
        /// gridTaxPreviewSalesOrders. A header opens a document and a summary closes it. When the
        /// summary arrives, the header gets the tax and ship-to address, and every other row of
        /// that document has them blanked.
        /// </summary>
        private void ReadSalesOrdersIntoTaxPreviewGrid_BAKUP()
        {
            // Clearing first means the later Document Id scans see only rows from this read, and
            // GridId restarts at 1.
            m_dtSalesOrders.Clear();

            //------------------------------------------
            // Is the file available.
            //------------------------------------------
            if ((!System.IO.File.Exists(m_sage_export_SALESORDER_file_name)))
            {
                // The table is already empty here, so the grid keeps its previous binding and the
                // user sees only the notice.
                System.Windows.Forms.MessageBox.Show("No Sales Orders Found.", "Notification");
                return;
            }
            // intRowNum numbers every added row across all documents for GridId. intLineNum
            // restarts at each header and counts only kept line records, so it becomes the "Line
            // #" that CreateAvalaraTrx later matches against the line numbers AvaTax returns.
            int intRowNum = 0;
            int intLineNum = 0;
            String inLine;
            string[] fields;
            // id holds the key of the open document and is reused by every line and summary row
            // until the next header replaces it.
            string id = "";
            System.IO.StreamReader file =
                new System.IO.StreamReader(m_sage_export_SALESORDER_file_name);
            // bValidHeader is true only between a header and its summary, so line or summary
            // records before the first header or after a summary are ignored.
            bool bValidHeader = false;
            while ((inLine = file.ReadLine()) != null)
            {
                try
                {
                    // Each record is split on its own, so quoted commas stay inside a field; an
                    // exception from a short record is shown by the outer catch and the read moves
                    // to the next record.
                    fields = SplitQuoted(inLine, ',', '\"');
                    // Uses Contains rather than equality, so the type field may carry surrounding
                    // quote characters or other text.
                    if (fields[0].Contains("SOHDR"))
                    {
                        bValidHeader = true;
                        intLineNum = 0;
                        // The key is the company field plus the document number left-padded with
                        // zeros to 12 characters; company "01" with number "345" gives
                        // "01000000000345". UpdateSalesOrderFile rebuilds the same key from the
                        // export lines to find this document again.
                        id = fields[1] + fields[3].PadLeft(12, '0');
                        intRowNum++;
                        dr = m_dtSalesOrders.NewRow();
                        dr["GridId"] = intRowNum;
                        dr["Select"] = false;
                        dr["Document"] = "Sales Order";
                        dr["Type"] = "SOHDR";
                        dr["Company"] = fields[1];
                        dr["Sage Id"] = fields[3];
                        dr["Document Id"] = id;
                        dr["Date"] = fields[7];
                        dr["Description"] = fields[4];
                        // The header's taxable flag comes from column 13; CreateAvalaraTrx reads
                        // it from the header row to decide whether an empty Tax stops the
                        // calculation.
                        dr["IsTaxable"] = fields[13];
                        m_dtSalesOrders.Rows.Add(dr);
                    }
                    //------------------------------------------
                    // Add new Sales Order lines to temporary data table
                    //------------------------------------------
                    else if ((bValidHeader) && (fields[0].Contains("SOLI")) && (fields[1] != "H") && (fields[1] != "V"))
                    {
                        // Records whose second field is "H" or "V" fail the condition above, so
                        // they get no row and use up no line number.
                        try
                        {
                            // Incremented before use, so the first kept line of a document is Line
                            // # 1.
                            intLineNum++;
                            intRowNum++;
                            dr = m_dtSalesOrders.NewRow();
                            dr["GridId"] = intRowNum;
                            dr["Select"] = false;
                            dr["Document"] = "Sales Order";
                            dr["Type"] = "SOLI";
                            dr["Document Id"] = id;
                            dr["Line #"] = intLineNum;
                            dr["Item Code"] = fields[2];
                            dr["Line Description"] = fields[3];
                            dr["Description"] = fields[4];
                            dr["Qty"] = fields[6];
                            dr["Amount"] = fields[7];
                            // The line's taxable flag sits in column 11, not column 13 as on the
                            // header; CreateAvalaraTrx uses it to choose the taxable, freight or
                            // non-tax code.
                            dr["IsTaxable"] = fields[11];
                            m_dtSalesOrders.Rows.Add(dr);
                        }
                        catch (Exception ex)
                        {
                            // Errors in a line record are reported here and do not reach the outer
                            // catch, so the read continues with the next record.
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    else if (bValidHeader && fields[0].Contains("SOSUM"))
                    {
                        // Closing the document here means any line record after this summary is
                        // ignored until the next header.
                        bValidHeader = false;
                        intRowNum++;
                        dr = m_dtSalesOrders.NewRow();
                        dr["GridId"] = intRowNum;
                        dr["Select"] = false;
                        dr["Document"] = "Sales Order";
                        dr["Type"] = "SOSUM";
                        dr["Document Id"] = id;
                        // This value is cleared again by the blanking loop below, so the summary
                        // row ends up with no Tax.
                        dr["Tax"] = fields[5];
                        dr["Ship To Address1"] = fields[17];
                        dr["Ship To Address2"] = fields[18];
                        dr["Ship To Address3"] = "";
                        dr["Ship To City"] = fields[19];
                        dr["Ship To State"] = fields[20];
                        dr["Ship To Zip"] = fields[21];
                        // Country is fixed to "US" rather than read from the file.
                        dr["Ship To Country"] = "US";
                        dr["IsTaxable"] = "Y";
                        m_dtSalesOrders.Rows.Add(dr);

                        //------------------------------------------
                        // Update each record with the header summary information.
                        // The assumption is that the last SOSUM record will contain 
                        // the address information of the parent sales order.
                        //------------------------------------------
                        for (int i = 0; i < m_dtSalesOrders.Rows.Count; ++i)
                        {
                            // Matches on both Document and Document Id. Because the table was
                            // cleared at the start, this selects exactly the header, kept lines
                            // and summary of the document just closed.
                            if (m_dtSalesOrders.Rows[i]["Document"].ToString() == "Sales Order" && m_dtSalesOrders.Rows[i]["Document Id"].ToString() == id)
                            {
                                if (m_dtSalesOrders.Rows[i]["Type"].ToString() == "SOHDR")
                                // The tax must be attached to the SOHDR record only,
                                // otherwise the quote will not save in Sage.
                                {
                                    //------------------------------------------
                                    // Store each calculation's tax in the header tax field.
                                    // Review the fields to see if Sage returned a value
                                    // for a specific field.
                                    //------------------------------------------
                                    if (fields[1] == "AVA")
                                    {
                                        // The summary marks which of its columns 1 to 3 holds
                                        // "AVA", and the tax is read three columns further on; if
                                        // fields[2] is "AVA", the tax comes from fields[5]. Tax
                                        // and Avalara Tax start equal, which the SalesInvoice path
                                        // of CreateAvalaraTrx checks, and the import writers put
                                        // the new tax back in the same slot.
                                        m_dtSalesOrders.Rows[i]["Tax"] = fields[4];
                                        m_dtSalesOrders.Rows[i]["Avalara Tax"] = fields[4];
                                    }
                                    else if (fields[2] == "AVA")
                                    {
                                        m_dtSalesOrders.Rows[i]["Tax"] = fields[5];
                                        m_dtSalesOrders.Rows[i]["Avalara Tax"] = fields[5];
                                    }
                                    else if (fields[3] == "AVA")
                                    {
                                        m_dtSalesOrders.Rows[i]["Tax"] = fields[6];
                                        m_dtSalesOrders.Rows[i]["Avalara Tax"] = fields[6];
                                    }
                                    else
                                    {
                                        // The tax value is not changed.
                                        // This does not mean the Sage Tax for a Marketplace Facilitator is equal to 0.00
                                        // It just means that no Avalara tax was determined.  (Avalara Tax Jurisdiction is blank.)
                                        // In these cases, the Sage Tax should be 0.00.
                                    }
                                }

                                //------------------------------------------
                                // We always need to update the ship to address.
                                //------------------------------------------
                                m_dtSalesOrders.Rows[i]["Ship To Address1"] = fields[17];
                                // The address is copied to every row of the document here, but the
                                // loop below clears it again on all non-header rows, so only the
                                // header keeps it for CreateAvalaraTrx to read.
                                m_dtSalesOrders.Rows[i]["Ship To Address2"] = fields[18];
                                m_dtSalesOrders.Rows[i]["Ship To Address3"] = "";
                                m_dtSalesOrders.Rows[i]["Ship To City"] = fields[19];
                                m_dtSalesOrders.Rows[i]["Ship To State"] = fields[20];
                                m_dtSalesOrders.Rows[i]["Ship To Zip"] = fields[21];
                                m_dtSalesOrders.Rows[i]["Ship To Country"] = "US";
                            }
                        }

                        //------------------------------------------
                        // Our transaction type only contains a single line tax
                        // record.  All sub-lines need to have the 
                        // tax value deleted.
                        //------------------------------------------
                        for (int i = 0; i < m_dtSalesOrders.Rows.Count; ++i)
                            if (m_dtSalesOrders.Rows[i]["Document"].ToString() == "Sales Order" && m_dtSalesOrders.Rows[i]["Document Id"].ToString() == id)
                                if (m_dtSalesOrders.Rows[i]["Type"].ToString() != "SOHDR")
                                {
                                    // This loop must run after the copy loop above; in the other
                                    // order, the copy would put the ship-to fields back on the
                                    // lines and summary. DBNull leaves Tax without a value on
                                    // those rows.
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
                catch (Exception ex)
                {
                    // Any other failure on a record, such as too few columns for the indexes used,
                    // is shown and the loop continues, so one bad record does not end the read.
                    MessageBox.Show(ex.ToString());
                }
            }
            // Closes the reader after the last record has been processed.
            file.Close();

            m_dtSalesOrders.TableName = "SalesOrders";
            m_dvSalesOrders.Table = m_dtSalesOrders;
            // Setting DataSource to null before assigning the view again makes the grid drop its
            // old binding, so it binds afresh to the refreshed table.
            gridTaxPreviewSalesOrders.DataSource = null;
            gridTaxPreviewSalesOrders.DataSource = m_dvSalesOrders;
            gridTaxPreviewSalesOrders.DataBind();

            UltraGridBand band = gridTaxPreviewSalesOrders.DisplayLayout.Bands[0];
            // Sizes columns to the content of the visible rows only, not of every row in the
            // table.
            band.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
        }

        private void btnUpdateSage_Click(object sender, EventArgs e)
        {
            // This button writes only the quote import file, from rows selected in
            // gridTaxPreviewQuotes; the sales-order file is written by
            // CreateSageSalesOrderImportFile.
            CreateSageQuoteImportFile();
        }

        private void CreateSageSalesOrderImportFile()
        {
            // Deleting the old import file first matters because UpdateSalesOrderFile appends
            // whenever the file exists; without the delete, a second run would add its blocks
            // after the previous run's blocks.
            if (System.IO.File.Exists(m_sage_import_SALESORDER_file_name))
            {
                System.IO.File.Delete(m_sage_import_SALESORDER_file_name);
            }

            // Enumerates data rows only, so group-by and other non-data rows are not visited.
            foreach (UltraGridRow row in gridTaxPreviewSalesOrders.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                //------------------------------------------
                // If the row is not selected, it will be ignored.
                //------------------------------------------
                if (Convert.ToBoolean(row.Cells["Select"].Value))
                {
                    // Each selected row is passed on, but UpdateSalesOrderFile acts only on header
                    // rows. Selecting a line or summary row writes nothing, and selecting the
                    // header writes its whole document once.
                    UpdateSalesOrderFile(((DataRowView)row.ListObject).Row);
                }
            }
        }

        // Save Document Ids from grid that are selected to List<string>
        private List<string> SelectedDocumentIdsGet(UltraGrid grid)
        {
            // Collects the Document Id of every selected data row in grid order; a document with
            // several selected rows appears several times. A failure on one row skips that row,
            // and a failure of the walk returns what was gathered so far, so the caller always
            // gets a list, possibly empty. Pairs with SelectedDocumentIdsSet to carry a selection
            // across a reload.
            var result = new List<string>();
            try
            {
                foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    try
                    {
                        if (Convert.ToBoolean(row.Cells["Select"].Value))
                        {
                            result.Add(row.Cells["Document Id"].Value.ToString());
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            return result;
        }


        /// <summary>
        /// Restores SelectedDocumentIdsGet values
        /// </summary>
        private void SelectedDocumentIdsSet(UltraGrid grid, List<string> selectedDocumenetIds)
        {
            // Restores the selection by key. Every row whose Document Id is in the list is ticked,
            // so a header selected before a reload also ticks its lines and summary afterwards.
            // Rows not in the list are left as they are, not unticked. A null list throws on Count
            // and the outer catch swallows the exception.
            try
            {
                if (selectedDocumenetIds.Count == 0)
                    return;
                foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    try
                    {
                        if (selectedDocumenetIds.Contains(row.Cells["Document Id"].Value.ToString()))
                        {
                            row.Cells["Select"].Value = true;
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Same flow as CreateSageSalesOrderImportFile for quotes. The delete ensures that
        /// UpdateQuotesFile's append mode starts from an empty file on each run.
        /// </summary>
        private void CreateSageQuoteImportFile()
        {
            if (System.IO.File.Exists(m_sage_import_QUOTE_file_name))
            {
                System.IO.File.Delete(m_sage_import_QUOTE_file_name);
            }

            foreach (UltraGridRow row in gridTaxPreviewQuotes.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                //------------------------------------------
                // If the row is not selected, it will be ignored.
                //------------------------------------------
                if (Convert.ToBoolean(row.Cells["Select"].Value))
                {
                    // Only QTEHDR rows produce output; each selected header appends its document's
                    // block.
                    UpdateQuotesFile(((DataRowView)row.ListObject).Row);
                }
            }
        }

        /// <summary>
        /// Splits one CSV line on separator, ignoring separators that fall between quote
        /// characters. Quote characters toggle the quoted state and are kept in the field, and each
        /// field is trimmed; A, "B,C" ,D gives A, "B,C" with its quotes, and D. The final field is
        /// always added, so empty input returns one empty string and a trailing separator yields a
        /// trailing empty field.
        /// </summary>
        private string[] SplitQuoted(string input, char separator, char quotechar)
        {
            //------------------------------------------
            // Taken from:
            // http://stackoverflow.com/questions/19082352/regex-for-splitting-string-on-comma
            // http://stackoverflow.com/questions/18144431/regex-to-split-a-csv
            //------------------------------------------
            var fields = new List<string>();

            // One builder is reused for all fields and cleared after each field is stored.
            var fieldBuilder = new StringBuilder();

            bool quoted = false;

            foreach (char c in input)
            {
                if (c.Equals(separator) && !quoted)
                {
                    fields.Add(fieldBuilder.ToString().Trim());
                    fieldBuilder.Clear();
                }
                else if (c.Equals(separator) & quoted)
                {
                    fieldBuilder.Append(c);
                }
                else if (c.Equals(quotechar))
                {
                    // A doubled quote inside a quoted field toggles the state twice, so the quoted
                    // state ends where it was and both characters are kept.
                    quoted = !quoted;
                    fieldBuilder.Append(c);
                }
                else
                {
                    fieldBuilder.Append(c);
                }
            }
            // Stores the last field, which has no separator after it.
            fields.Add(fieldBuilder.ToString().Trim());

            return fields.ToArray();
        }

        /// <summary>
        /// Appends one quote document to the quote import file: every export record from the
        /// matching QTEHDR through its QTESUM, with the summary's AVA tax column replaced by the
        /// row's Avalara Tax. Records before the matching header are skipped.
        /// </summary>
        private void UpdateQuotesFile(DataRow row)
        {
            //------------------------------------------
            // Ignore line records.  We need to have the Document Id to 
            // create a unique key and identify the matching export file record.
            //------------------------------------------
            if (row["Type"].ToString() != "QTEHDR")
            {
                return;
            }

            string[] fields;
            string match = "";

            //------------------------------------------
            // Check to see if the export file exists before the new output file is created.
            //------------------------------------------
            bool blnExportFileExists = false;
            // When called from CreateSageQuoteImportFile, the file exists only if an earlier
            // header in the same run wrote it. True means append and false means create.
            if (System.IO.File.Exists(m_sage_import_QUOTE_file_name))
            {
                blnExportFileExists = true;
            }

            //------------------------------------------
            // All lines are needed in order to create a full CSV QuoteTaxUpdate
            // record for export.
            //------------------------------------------
            string[] lines = File.ReadAllLines(m_sage_export_QUOTE_file_name);

            // The second StreamWriter argument selects append, so each selected document's block
            // follows the previous one.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(m_sage_import_QUOTE_file_name, blnExportFileExists))
            {
                // i is one-based, so lines[i - 1] is the current record.
                for (int i = 1; i <= lines.Length; i++)
                {
                    // Uses a plain Split rather than SplitQuoted. Joining the pieces with commas
                    // gives back the original text, so records that are not changed are copied as
                    // they were.
                    fields = lines[i - 1].Split(',');

                    //------------------------------------------
                    // Need to know when the header record exists for 
                    // the document we are processing.  The Document Id
                    // is used as the primary key ... This could have 
                    // an issue with bad data if the export and import
                    // have different locations due to re-synching on the
                    // location component of the Document Id (not typically 
                    // a problem in most edge cases except moving some edge cases 
                    // from less to more).
                    //------------------------------------------
                    if ((fields[0].Contains("QTEHDR")) && (fields[1] + fields[3].PadLeft(12, '0') == row["Document Id"].ToString()))
                    {
                        // Once set, match is never reset, so every later record is copied until a
                        // summary ends the method.
                        match = fields[1] + fields[3].PadLeft(12, '0');
                    }

                    //------------------------------------------
                    // Only update records within the document identified by the header.  
                    // Write all lines to the file.
                    //------------------------------------------
                    if (match.Length > 0)
                        if (fields[0].Contains("QTEHDR"))
                        {
                            // Header and line records are rejoined unchanged; any other record
                            // type inside the block is copied as raw text below.
                            sw.WriteLine(String.Join(",", fields));
                        }
                        else
                        if (fields[0].Contains("QTESUM"))
                        {
                            // Uses the same slot rule as the reader: the column from 1 to 3
                            // holding "AVA" decides which column three places later takes the new
                            // tax, so fields[3] == "AVA" writes fields[6]. If no column says
                            // "AVA", the summary is copied unchanged.
                            if (fields[1] == "AVA")
                            {
                                fields[4] = row["Avalara Tax"].ToString();
                            }
                            else if (fields[2] == "AVA")
                            {
                                fields[5] = row["Avalara Tax"].ToString();
                            }
                            else if (fields[3] == "AVA")
                            {
                                fields[6] = row["Avalara Tax"].ToString();
                            }
                            // Returning inside the using block still disposes the writer and
                            // flushes the block. Only the first summary after the header is
                            // written, and the rest of the export file is not read.
                            sw.WriteLine(String.Join(",", fields));
                            //------------------------------------------
                            // Last line of a document - we can drop out.
                            //------------------------------------------
                            return;
                        }
                        else if (fields[0].Contains("QTELI"))
                        {
                            sw.WriteLine(String.Join(",", fields));
                        }
                        else
                        {
                            sw.WriteLine(lines[i - 1]);
                        }
                }
                // Reached only when no summary follows the matched header, so everything to the
                // end of the export file has been copied. If the header is never found, nothing is
                // written, but the file is still created or opened.
                sw.Close();
            }
        }

        /// <summary>
        /// Sales-order counterpart of UpdateQuotesFile for SOHDR, SOLI and SOSUM records. It reads
        /// m_sage_export_SALESORDER_file_name and appends to m_sage_import_SALESORDER_file_name,
        /// with the same matching, slot and early-return rules.
        /// </summary>
        private void UpdateSalesOrderFile(DataRow row)
        {
            //------------------------------------------
            // Ignore line records.  We need to have the Document Id to 
            // create a unique key and identify the matching export file record.
            //------------------------------------------
            if (row["Type"].ToString() != "SOHDR")
            {
                return;
            }

            string[] fields;
            string match = "";

            //------------------------------------------
            // Check to see if the export file exists before the new output file is created.
            //------------------------------------------
            bool blnExportFileExists = false;
            // Append when an earlier header in the same run already created the file; otherwise
            // create it.
            if (System.IO.File.Exists(m_sage_import_SALESORDER_file_name))
            {
                blnExportFileExists = true;
            }

            //------------------------------------------
            // All lines are needed in order to create a full CSV QuoteTaxUpdate
            // record for export.
            //------------------------------------------
            string[] lines = File.ReadAllLines(m_sage_export_SALESORDER_file_name);

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(m_sage_import_SALESORDER_file_name, blnExportFileExists))
            {
                for (int i = 1; i <= lines.Length; i++)
                {
                    fields = lines[i - 1].Split(',');

                    //------------------------------------------
                    // Need to know when the header record exists for 
                    // the document we are processing.  The Document Id
                    // is used as the primary key ... This could have 
                    // an issue with bad data if the export and import
                    // have different locations due to re-synching on the
                    // location component of the Document Id (not typically 
                    // a problem in most edge cases except moving some edge cases 
                    // from less to more).
                    //------------------------------------------
                    if ((fields[0].Contains("SOHDR")) && (fields[1] + fields[3].PadLeft(12, '0') == row["Document Id"].ToString()))
                    {
                        // The key is rebuilt the way the reader builds it, so it matches only when
                        // the company field and padded number agree with the header row's Document
                        // Id.
                        match = fields[1] + fields[3].PadLeft(12, '0');
                    }

                    //------------------------------------------
                    // Only update records within the document identified by the header.  
                    // Write all lines to the file.
                    //------------------------------------------
                    if (match.Length > 0)
                        if (fields[0].Contains("SOHDR"))
                        {
                            sw.WriteLine(String.Join(",", fields));
                        }
                        else
                        if (fields[0].Contains("SOSUM"))
                        {
                            // The column holding "AVA" picks the tax slot three columns later, the
                            // slot the reader took the original tax from.
                            if (fields[1] == "AVA")
                            {
                                fields[4] = row["Avalara Tax"].ToString();
                            }
                            else if (fields[2] == "AVA")
                            {
                                fields[5] = row["Avalara Tax"].ToString();
                            }
                            else if (fields[3] == "AVA")
                            {
                                fields[6] = row["Avalara Tax"].ToString();
                            }
                            // Only the first summary after the matched header is written; the
                            // return then disposes the writer.
                            sw.WriteLine(String.Join(",", fields));
                            //------------------------------------------
                            // Last line of a document - we can drop out.
                            //------------------------------------------
                            return;
                        }
                        else if (fields[0].Contains("SOLI"))
                        {
                            sw.WriteLine(String.Join(",", fields));
                        }
                        else
                        {
                            sw.WriteLine(lines[i - 1]);
                        }
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Grid-based quote writer that matches by number only: fields[3] of a QTEHDR record must
        /// equal the grid row's Document Id converted to an integer. Only header, line and summary
        /// records are written, headers and lines as raw text. The summary always gets the new tax
        /// in fields[4], whatever column holds "AVA".
        /// </summary>
        private void UpdateQuotesFile_UsingGrid(UltraGridRow row)
        {
            string[] fields;
            int match = 0;

            //------------------------------------------
            // Check to see if the export file exists before the new output file is created.
            //------------------------------------------
            bool blnExportFileExists = false;
            if (System.IO.File.Exists(m_sage_import_QUOTE_file_name))
            {
                blnExportFileExists = true;
            }

            //------------------------------------------
            // All lines are needed in order to create a full CSV QuoteTaxUpdate
            // record for export.
            //------------------------------------------
            string[] lines = File.ReadAllLines(m_sage_export_QUOTE_file_name);

            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(m_sage_import_QUOTE_file_name, blnExportFileExists))
            {
                for (int i = 1; i <= lines.Length; i++)
                {
                    fields = lines[i - 1].Split(',');

                    // Convert.ToInt32 throws on a non-numeric value and nothing here catches it,
                    // so the exception reaches the caller.
                    if ((fields[0].Contains("QTEHDR")) && (Convert.ToInt32(fields[3]) == Convert.ToInt32(row.Cells["Document Id"].Value)))
                    {
                        match = Convert.ToInt32(fields[3]);
                    }
                    // match stays 0 until a header matches, so a document numbered 0 would never
                    // be written.
                    if (match > 0)
                    {
                        if ((fields[0].Contains("QTEHDR")) && (match > 0))
                        {
                            sw.WriteLine(lines[i - 1]);
                        }
                        if ((fields[0].Contains("QTELI")) && (match > 0))
                        {
                            sw.WriteLine(lines[i - 1]);
                        }
                        if ((fields[0].Contains("QTESUM")) && (match > 0))
                        {
                            fields[4] = row.Cells["Avalara Tax"].Value.ToString();
                            sw.WriteLine(String.Join(",", fields));
                            // Returning inside the using block disposes the writer and flushes the
                            // block.
                            return;
                        }
                    }
                }
                sw.Close();
            }
        }

        public bool IsDateTime(string text)
        {
            DateTime temp;
            // Null and empty text return false without parsing; whitespace-only text goes on to
            // TryParse.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            else
            {
                // Parses under the current culture, so the same text can be accepted on one
                // machine and rejected on another.
                return DateTime.TryParse(text, out temp);
            }
        }

        /// <summary>
        /// Sends one document to AvaTax and records the result on input_row. It scans dt for rows
        /// with the same Document Id and relies on their order: the header starts a new builder in
        /// avalara_transaction, each line adds to it, and the summary calls Create and returns.
        /// "Quote" and "SalesOrder" build an uncommitted SalesOrder-type document; "SalesInvoice"
        /// builds a committed invoice dated from Invoice Date.
        /// </summary>
        private void CreateAvalaraTrx(DataRow input_row, string docType)
        {
            //------------------------------------------
            // Submit a tax calculation for the passed AvaTaxClient Quote Document.
            //------------------------------------------
            //------------------------------------------
            // Ignore line records.  We need to have the Document Id to 
            // create a unique key and identify the matching export file record.
            //------------------------------------------
            if (input_row["Type"].ToString() != "QTEHDR" && input_row["Type"].ToString() != "SOHDR")
            {
                // Line and summary rows return at once, so a caller can pass every selected row
                // and only headers start a transaction.
                return;
            }

            string id = input_row["Document Id"].ToString();
            lblMessages.Text = "Running Avalara Action for " + id + "...";
            string shipToAddress1 = "";
            string shipToAddress2 = "";
            // The third address line is passed as null rather than an empty string.
            string shipToAddress3 = null;
            string shipToCity = "";
            string shipToState = "";
            string shipToPostalCode = "";
            string shipToCountry = "";
            DateTime trx_date;
            string avalara_location_code = "";
            DataTable dt;
            //------------------------------------------
            // Pick the right data table with pre-calculated records.
            //------------------------------------------
            if (docType == "Quote")
            {
                // Any docType other than "Quote", including "SalesInvoice", scans m_dtSalesOrders.
                dt = m_dtSalesQuotes;
            }
            else
            {
                dt = m_dtSalesOrders;
            }

            //------------------------------------------
            // Create Avalara Transaction
            //------------------------------------------
            foreach (DataRow row in dt.Rows)
            {
                // Each row has its own try, so the catches below see the failing row while
                // input_row receives the message.
                try
                {
                    if (row["Document Id"].ToString() == id)
                    {
                        if (row["Type"].ToString() == "QTEHDR" || row["Type"].ToString() == "SOHDR") // Create transaction for header
                        {
                            shipToAddress1 = row["Ship To Address1"].ToString();
                            shipToAddress2 = row["Ship To Address2"].ToString();
                            shipToAddress3 = null;
                            shipToCity = row["Ship To City"].ToString();
                            shipToState = row["Ship To State"].ToString();
                            shipToPostalCode = row["Ship To Zip"].ToString();
                            shipToCountry = row["Ship To Country"].ToString();
                            // If Invoice Date is empty or not a date, this throws. The catch then
                            // writes the error to Message and the document is not sent.
                            trx_date = Convert.ToDateTime(row["Invoice Date"]);
                            // The Company column is passed as the AvaTax location code for the
                            // document.
                            avalara_location_code = row["Company"].ToString();
                            if (docType == "Quote" || docType == "SalesOrder")
                            {
                                // A taxable document must have a Tax value on its header, which
                                // the reader sets only when a summary column says "AVA". Without
                                // it, the document is reported and skipped. Non-taxable documents
                                // are sent even when Tax is empty.
                                if (input_row["IsTaxable"].ToString() == "Y")
                                {
                                    if (input_row["Tax"] == null || string.IsNullOrWhiteSpace(input_row["Tax"].ToString()))
                                    {
                                        input_row["Message"] = "Order not configured for AVA tax.";
                                        return;
                                    }
                                }
                                // The Document Id is used as both reference code and transaction
                                // code, the code that AvalaraTrxGet and AvalaraTrxVoid look up.
                                avalara_transaction = new TransactionBuilder(m_Client, m_avalara_company_code, DocumentType.SalesOrder, avalara_location_code)
                                                  .WithAddress(TransactionAddressType.SingleLocation, shipToAddress1, shipToAddress2, shipToAddress3, shipToCity, shipToState, shipToPostalCode, shipToCountry)
                                                  .WithReferenceCode(id)
                                                  .WithTransactionCode(id);
                            }
                            else if (docType == "SalesInvoice")
                            {
                                // The invoice path requires both Tax and Avalara Tax to be present
                                // and equal before anything is committed.
                                if (input_row["Tax"] == null || string.IsNullOrWhiteSpace(input_row["Tax"].ToString()))
                                {
                                    input_row["Message"] = "Order not configured for AVA tax.";
                                    return;
                                }
                                if (input_row["Avalara Tax"] == null || string.IsNullOrWhiteSpace(input_row["Avalara Tax"].ToString()))
                                {
                                    input_row["Message"] = "Missing AVA tax calculation.";
                                    return;
                                }
                                // Compared as decimals, so "5.00" and "5" are equal. Tax 5.00
                                // against Avalara Tax 5.25 stops here, and the second assignment
                                // replaces the first with both values in Message.
                                if (Convert.ToDecimal(input_row["Tax"]) != Convert.ToDecimal(input_row["Avalara Tax"]))
                                {
                                    input_row["Message"] = "Save the Sales Order to Sage first.";
                                    input_row["Message"] = "Save the Sales Order to Sage first. Tax=" + input_row["Tax"].ToString() + ", Ava Tax=" + input_row["Avalara Tax"].ToString();
                                    return;
                                }

                                // WithCommit commits the invoice when it is created, and WithDate
                                // dates it from Invoice Date.
                                avalara_transaction = new TransactionBuilder(m_Client, m_avalara_company_code, DocumentType.SalesInvoice, avalara_location_code)
                                                  .WithAddress(TransactionAddressType.SingleLocation, shipToAddress1, shipToAddress2, shipToAddress3, shipToCity, shipToState, shipToPostalCode, shipToCountry)
                                                  .WithReferenceCode(id)
                                                  .WithTransactionCode(id)
                                                  .WithDate(trx_date)
                                                  .WithCommit();
                            }
                        }
                        else if (row["Type"].ToString() == "QTELI" || row["Type"].ToString() == "SOLI" || row["Type"].ToString().ToUpper() == "FREIGHT")// Add or update Quote line
                        {
                            // Taxable freight rows use m_avalara_default_freight_code, other
                            // taxable rows use m_avalara_default_tax_code, and non-taxable rows
                            // use m_avalara_default_non_tax_code. Non-taxable lines are still
                            // sent, so they appear in the result. The row's Line # is passed as
                            // the line number so returned lines can be matched back.
                            if (row["IsTaxable"].ToString() == "Y")
                            {
                                if (row["Type"].ToString().ToUpper() == "FREIGHT")
                                {
                                    avalara_transaction.WithLine(Convert.ToDecimal(row["Amount"]), Convert.ToDecimal(row["Qty"]), m_avalara_default_freight_code, row["Line Description"].ToString(), row["Item Code"].ToString(), null, row["Line #"].ToString());
                                }
                                else
                                {
                                    avalara_transaction.WithLine(Convert.ToDecimal(row["Amount"]), Convert.ToDecimal(row["Qty"]), m_avalara_default_tax_code, row["Line Description"].ToString(), row["Item Code"].ToString(), null, row["Line #"].ToString());
                                }
                            }
                            else
                            {
                                avalara_transaction.WithLine(Convert.ToDecimal(row["Amount"]), Convert.ToDecimal(row["Qty"]), m_avalara_default_non_tax_code, row["Line Description"].ToString(), row["Item Code"].ToString(), null, row["Line #"].ToString());
                            }
                        }
                        else if (row["Type"].ToString() == "QTESUM" || row["Type"].ToString() == "SOSUM") // Create the transaction and update totals for the document and all lines if available.
                        {
                            // Create sends the built transaction; an AvaTaxError from a rejected
                            // request is handled by the catch below.
                            avalara_trx_model = avalara_transaction.Create();
                            // totalTax is stored on both the summary row and input_row, which is
                            // the header row when called from GenerateAvalaraTaxPreviewFromGrid.
                            row["Avalara Tax"] = avalara_trx_model.totalTax;
                            input_row["Avalara Tax"] = avalara_trx_model.totalTax;
                            input_row["ReturnModel"] = avalara_trx_model.ToString();
                            input_row["AvalaraTxnCode"] = avalara_trx_model.code;
                            input_row["Avalara Status"] = avalara_trx_model.status.ToString();
                            input_row["Message"] = docType + " generated. Avalara: " + avalara_trx_model.status.ToString();
                            // For each returned line, the row of this document with the same Line
                            // # gets that line's tax; returned line "2" with tax 0.41 sets Avalara
                            // Tax 0.41 on the Line # 2 row. The work grows with returned lines
                            // times table rows.
                            for (int i = 0; i < avalara_trx_model.lines.Count; ++i)
                            {
                                for (int j = 0; j < dt.Rows.Count; ++j)
                                {
                                    DataRow dr = dt.Rows[j];
                                    if (dr["Document Id"].ToString() == id && dr["Line #"].ToString() == avalara_trx_model.lines[i].lineNumber.ToString())
                                    {
                                        dr["Avalara Tax"] = avalara_trx_model.lines[i].tax;
                                    }
                                }
                            }
                            // Returning here ends the scan, so rows after the summary are never
                            // read.
                            return;
                        }
                    }
                }
                catch (AvaTaxError ae)
                {
                    // An AvaTax error writes its message but does not return, so the scan
                    // continues; rows of other documents are still skipped by the Document Id
                    // check.
                    ErrorResult er = ae.error;
                    input_row["Message"] = "Avalara: " + er.error.message;
                }
                catch (Exception ex)
                {
                    // A failed row ends the document, so its later lines never go into another
                    // document's transaction and no transaction is created with a wrong total.
                    input_row["Message"] = ex.ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Looks up the AvaTax transaction whose code is the header's Document Id, the code
        /// CreateAvalaraTrx assigns, and stores its status. Non-header rows return at once.
        /// </summary>
        private void AvalaraTrxGet(DataRow input_row)
        {
            if (input_row["Type"].ToString() != "QTEHDR" && input_row["Type"].ToString() != "SOHDR")
            {
                return;
            }

            try
            {
                string code = input_row["Document Id"].ToString();
                avalara_trx_model = m_Client.GetTransactionByCode(m_avalara_company_code, code);
                input_row["Avalara Status"] = avalara_trx_model.status;
                input_row["Message"] = "Transaction Found.";
            }
            catch (Avalara.AvaTax.RestClient.AvaTaxError)
            {
                // An AvaTaxError leaves Message empty instead of showing the error text; other
                // exceptions show their full text.
                input_row["Message"] = "";
            }
            catch (Exception ex)
            {
                input_row["Message"] = ex.ToString();
            }
            finally
            {

            }
        }

        /// <summary>
        /// Voids the AvaTax transaction coded with the header's Document Id, using reason
        /// DocVoided, and puts the resulting status or the error text in Message. " (Void)" is
        /// added to errors to mark which action they came from.
        /// </summary>
        private void AvalaraTrxVoid(DataRow input_row)
        {
            if (input_row["Type"].ToString() != "QTEHDR" && input_row["Type"].ToString() != "SOHDR")
            {
                return;
            }

            try
            {
                var model = new VoidTransactionModel();
                model.code = VoidReasonCode.DocVoided;
                string code = input_row["Document Id"].ToString();
                lblMessages.Text = "Running Avalara Void for " + code + "...";

                // Void the existing transaction
                avalara_trx_model = m_Client.VoidTransaction(m_avalara_company_code, code, null, null, model);
                input_row["Message"] = avalara_trx_model.status;
            }
            catch (Avalara.AvaTax.RestClient.AvaTaxError ae)
            {
                ErrorResult er = ae.error;
                input_row["Message"] = er.error.message + " (Void)";
            }
            catch (Exception ex)
            {
                input_row["Message"] = ex.ToString() + " (Void)";
            }
            finally
            {
                // Runs on success and on error, so the label never stays on the running text.
                lblMessages.Text = "Done.";
            }
        }

        /// <summary>
        /// Grid-based quote calculation that reads and writes gridTaxPreviewQuotes cells instead of
        /// DataRows, comparing Document Id as an integer. Unlike CreateAvalaraTrx, it leaves
        /// non-taxable lines out entirely, gives every taxable line the same fixed tax code, and
        /// sets no transaction or reference code. AvaTax errors go to the failing row and the scan
        /// continues; other errors end it.
        /// </summary>
        private void RunAvalaraTaxComputaion_UsingGrid(UltraGridRow input_row)
        {
            //------------------------------------------
            // Submit a tax calculation for the passed AvaTaxClient Quote Document.
            //------------------------------------------
            int document_id = Convert.ToInt32(input_row.Cells["Document Id"].Value);
            string shipToAddress1 = "";
            string shipToAddress2 = "";
            string shipToAddress3 = null;
            string shipToCity = "";
            string shipToState = "";
            string shipToPostalCode = "";
            string shipToCountry = "";
            string avalara_location_code = "";

            foreach (UltraGridRow row in gridTaxPreviewQuotes.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                try
                {
                    //------------------------------------------
                    // Only execute when the document correlates with 
                    // the passed AvaTaxClient record.
                    //------------------------------------------
                    if (Convert.ToInt32(row.Cells["Document Id"].Value) == document_id)
                    {
                        //------------------------------------------
                        // Create the header
                        //------------------------------------------
                        if (row.Cells["Type"].Value.ToString() == "QTEHDR")
                        {
                            shipToAddress1 = row.Cells["Ship To Address1"].Value.ToString();
                            shipToAddress2 = row.Cells["Ship To Address2"].Value.ToString();
                            shipToAddress3 = null;
                            shipToCity = row.Cells["Ship To City"].Value.ToString();
                            shipToState = row.Cells["Ship To State"].Value.ToString();
                            shipToPostalCode = row.Cells["Ship To Zip"].Value.ToString();
                            shipToCountry = row.Cells["Ship To Country"].Value.ToString();
                            avalara_location_code = row.Cells["Company"].Value.ToString();
                            // A SalesOrder-type document with no commit, so the returned tax is
                            // only a preview.
                            avalara_transaction = new TransactionBuilder(m_Client, m_avalara_company_code, DocumentType.SalesOrder, avalara_location_code)
                                                  .WithAddress(TransactionAddressType.SingleLocation, shipToAddress1, shipToAddress2, shipToAddress3, shipToCity, shipToState, shipToPostalCode, shipToCountry);
                        }
                        //------------------------------------------
                        // Create lines
                        //------------------------------------------
                        else if (row.Cells["Type"].Value.ToString() == "QTELI" && row.Cells["IsTaxable"].Value.ToString() == "Y")
                        {
                            // Description and item code are passed as null, so only amount,
                            // quantity, tax code and Line # describe the line.
                            avalara_transaction.WithLine(Convert.ToDecimal(row.Cells["Amount"].Value), Convert.ToDecimal(row.Cells["Qty"].Value), "P0000000", null, null, null, row.Cells["Line #"].Value.ToString());
                        }
                        //------------------------------------------
                        // Create the transaction and update totals for the document and all lines if available.
                        //------------------------------------------
                        else if (row.Cells["Type"].Value.ToString() == "QTESUM")
                        {
                            avalara_trx_model = avalara_transaction.Create();
                            row.Cells["Avalara Tax"].Value = avalara_trx_model.totalTax;
                            input_row.Cells["Avalara Tax"].Value = avalara_trx_model.totalTax;
                            input_row.Cells["ReturnModel"].Value = avalara_trx_model.ToString();
                            input_row.Cells["Message"].Value = "Sales Order proposal generated. (temporary)";
                            for (int i = 0; i < avalara_trx_model.lines.Count; ++i)
                            {
                                // The inner loop walks gridTaxPreviewQuotes.Rows, the top-level
                                // rows, while the outer loop uses the data-row enumerator.
                                for (int j = 0; j < gridTaxPreviewQuotes.Rows.Count; ++j)
                                {
                                    if (Convert.ToInt32(gridTaxPreviewQuotes.Rows[j].Cells["Document Id"].Value) == document_id && gridTaxPreviewQuotes.Rows[j].Cells["Line #"].Value.ToString() == avalara_trx_model.lines[i].lineNumber.ToString())
                                    {
                                        gridTaxPreviewQuotes.Rows[j].Cells["Avalara Tax"].Value = avalara_trx_model.lines[i].tax;
                                    }
                                }
                            }
                            // Repaints the grid so the cells written above show before the return.
                            gridTaxPreviewQuotes.Refresh();
                            return;
                        }
                    }
                }
                catch (Avalara.AvaTax.RestClient.AvaTaxError ae)
                {
                    ErrorResult er = ae.error;
                    // The error text goes on the row being processed, not on input_row.
                    row.Cells["Message"].Value = er.ToString();
                }
                catch (Exception ex)
                {
                    row.Cells["Message"].Value = ex.ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Runs CreateAvalaraTrx for each selected data row of ultraGrid, passing "Quote" or
        /// "SalesOrder" according to docType; any other docType value sends nothing. Only headers
        /// start a calculation, so a document runs once however many of its rows are ticked.
        /// Results land on the bound DataRows, then the grid that matches docType is refreshed.
        /// </summary>
        private void GenerateAvalaraTaxPreviewFromGrid(ref UltraGrid ultraGrid, DocType docType)
        {
            if (!m_connected_to_avalara)
            {
                // Without a connection only the label changes; no rows are touched.
                lblMessages.Text = "You are not connected to Avalara. Please enter configuration information before performing this action.";
            }
            else
            {
                // Checks the top-level row count before walking the data rows.
                if (ultraGrid.Rows.Count == 0)
                {
                    lblMessages.Text = "There are no rows present.";
                    return;
                }
                //------------------------------------------
                // Calculates tax using a data grid
                //------------------------------------------
                foreach (UltraGridRow row in ultraGrid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    //------------------------------------------
                    // If the row is selected, the tax will be calculated.
                    //------------------------------------------
                    if (Convert.ToBoolean(row.Cells["Select"].Value))
                    {
                        if (docType == DocType.Quote)
                        {
                            CreateAvalaraTrx(((DataRowView)row.ListObject).Row, "Quote");
                        }
                        if (docType == DocType.SalesOrder)
                        {
                            CreateAvalaraTrx(((DataRowView)row.ListObject).Row, "SalesOrder");
                        }
                    }
                }
                if (docType == DocType.Quote)
                {
                    // Refreshes the fixed quote grid for Quote, whichever grid was passed in.
                    gridTaxPreviewQuotes.Refresh();
                }
                if (docType == DocType.SalesOrder)
                {
                    gridTaxPreviewSalesOrders.Refresh();
                }
                // Set after every selected row has run; each document's own outcome is in its
                // header's Message column.
                lblMessages.Text = "Done running Avalara Tax Calculations.";
            }
        }
    }
}
