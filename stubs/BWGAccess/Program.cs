// Stands in for the accounting package's gateway program (BWGAccess.exe): run as
// `BWGAccess.exe 0 "<control file>" "<error file>"`, it exports and imports one company's
// quotes and sales orders, kept as record lines in <company>.txt beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BWGAccess
{
    /// <summary>
    /// Carries out the control file line by line and writes what went wrong to the error file.
    /// </summary>
    internal static class Program
    {
        #region Fields

        /// <summary>
        /// Path of the company file chosen by the last /Company line.
        /// </summary>
        private static string m_company_file = null;

        #endregion

        #region Main

        /// <summary>
        /// args: a mode ("0"), the control file and the error file. The error file is always
        /// written: empty on success, otherwise the reason the run stopped.
        /// </summary>
        private static int Main(string[] args)
        {
            string error = "";
            try
            {
                foreach (string line in File.ReadAllLines(args[1]))
                {
                    RunControlLine(line.Trim());
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            File.WriteAllText(args[2], error);
            return error == "" ? 0 : 1;
        }

        #endregion

        #region Control lines

        /// <summary>
        /// /Company,name selects name.txt beside the program;
        /// /EXPORT,OED,file,QA,OVERWRITE[,NOORDERS|NOQUOTES] writes quotes, orders or both to file;
        /// /IMPORT,OED,file puts each document of file in place of the stored one, or adds it.
        /// </summary>
        private static void RunControlLine(string line)
        {
            Match m;
            if (line == "")
            {
                return;
            }
            if ((m = Regex.Match(line, "^/Company,(.+)$")).Success)
            {
                m_company_file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m.Groups[1].Value.Trim() + ".txt");
                if (!File.Exists(m_company_file))
                {
                    throw new Exception("Company file not found: " + m_company_file);
                }
            }
            else if ((m = Regex.Match(line, "^/EXPORT,OED,(.+),QA,OVERWRITE(,NOORDERS|,NOQUOTES)?$")).Success)
            {
                // NOORDERS leaves out sales orders (/SO...), NOQUOTES leaves out quotes (/QTE...).
                string skip = m.Groups[2].Value == ",NOORDERS" ? "SO" : m.Groups[2].Value == ",NOQUOTES" ? "QTE" : null;
                File.WriteAllLines(m.Groups[1].Value, ReadDocuments(CompanyFile())
                    .Where(doc => skip == null || !doc[0].Split(',')[0].Contains(skip))
                    .SelectMany(doc => doc));
            }
            else if ((m = Regex.Match(line, "^/IMPORT,OED,(.+)$")).Success)
            {
                List<List<string>> stored = ReadDocuments(CompanyFile());
                foreach (List<string> doc in ReadDocuments(m.Groups[1].Value))
                {
                    int i = stored.FindIndex(old => Key(old) == Key(doc));
                    if (i < 0)
                    {
                        stored.Add(doc);
                    }
                    else
                    {
                        stored[i] = doc;
                    }
                }
                File.WriteAllLines(m_company_file, stored.SelectMany(doc => doc));
            }
            else
            {
                throw new Exception("Control line not understood: " + line);
            }
        }

        #endregion

        #region Documents

        /// <summary>
        /// The company file chosen by /Company; an export or import before it is an error.
        /// </summary>
        private static string CompanyFile()
        {
            if (m_company_file == null)
            {
                throw new Exception("No /Company line before the export or import.");
            }
            return m_company_file;
        }

        /// <summary>
        /// Splits a record file into documents: each header (/QTEHDR, /SOHDR) starts one, and its
        /// lines and summary follow it. Blank lines are dropped.
        /// </summary>
        private static List<List<string>> ReadDocuments(string path)
        {
            var docs = new List<List<string>>();
            foreach (string line in File.ReadAllLines(path).Where(l => l.Trim() != ""))
            {
                if (docs.Count == 0 || line.Split(',')[0].Contains("HDR"))
                {
                    docs.Add(new List<string>());
                }
                docs[docs.Count - 1].Add(line);
            }
            return docs;
        }

        /// <summary>
        /// A document's key: the record type, customer (field 1) and number (field 3) of its header.
        /// </summary>
        private static string Key(List<string> doc)
        {
            string[] fields = doc[0].Split(',');
            return fields[0] + "," + fields[1] + "," + fields[3];
        }

        #endregion
    }
}
