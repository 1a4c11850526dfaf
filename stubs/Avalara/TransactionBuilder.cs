// Stands in for the AvaTax REST client and its service: the builder that gathers a transaction and sends it.
using System;

namespace Avalara.AvaTax.RestClient
{
    /// <summary>Collects the address, lines and codes of one transaction; Create has the client compute it.</summary>
    public class TransactionBuilder
    {
        #region Fields
        private AvaTaxClient m_Client;
        private string m_CompanyCode;
        private bool m_Commit;
        private string[] m_Address = new string[7];
        private TransactionModel m_Model = new TransactionModel();
        #endregion Fields

        #region Constructors
        public TransactionBuilder(AvaTaxClient client, string companyCode, DocumentType type, string customerCode)
        {
            m_Client = client;
            m_CompanyCode = companyCode;
            m_Model.type = type;
            m_Model.customerCode = customerCode;
            m_Model.date = DateTime.Today;
        }
        #endregion Constructors

        #region Methods
        /// <summary>The address whose region sets the rate of every line.</summary>
        public TransactionBuilder WithAddress(TransactionAddressType type, string line1, string line2, string line3, string city, string region, string postalCode, string country)
        {
            m_Address = new[] { line1, line2, line3, city, region, postalCode, country };
            return this;
        }

        /// <summary>
        /// Adds a line; amount is the line's total. Without a lineNumber lines are numbered 1, 2, 3, ...
        /// </summary>
        public TransactionBuilder WithLine(decimal amount, decimal quantity, string taxCode, string description = null, string itemCode = null, string customerUsageType = null, string lineNumber = null)
        {
            m_Model.lines.Add(new TransactionLineModel
            {
                lineNumber = lineNumber ?? (m_Model.lines.Count + 1).ToString(),
                itemCode = itemCode,
                description = description,
                taxCode = taxCode,
                quantity = quantity,
                lineAmount = amount
            });
            return this;
        }

        public TransactionBuilder WithReferenceCode(string code)
        {
            m_Model.referenceCode = code;
            return this;
        }

        public TransactionBuilder WithTransactionCode(string code)
        {
            m_Model.code = code;
            return this;
        }

        public TransactionBuilder WithDate(DateTime date)
        {
            m_Model.date = date;
            return this;
        }

        public TransactionBuilder WithCommit()
        {
            m_Commit = true;
            return this;
        }

        /// <summary>Computes the tax of every line; a kept type is stored under its company and code.</summary>
        public TransactionModel Create()
        {
            return m_Client.CreateTransaction(m_CompanyCode, m_Model, m_Address, m_Commit);
        }
        #endregion Methods
    }
}
