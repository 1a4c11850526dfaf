// Stands in for the AvaTax REST client and its service: the service's work is done here, in the process.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Avalara.AvaTax.RestClient
{
    /// <summary>
    /// Signs in with an account id and licence key, computes tax from a table of US state rates and
    /// keeps transactions for the life of the process.
    /// </summary>
    public class AvaTaxClient
    {
        #region Fields
        /// <summary>State sales tax rates, by region.</summary>
        private static readonly Dictionary<string, decimal> m_Rates = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase)
        {
            { "CA", 0.0725m }, { "TX", 0.0625m }, { "NY", 0.04m }, { "FL", 0.06m }, { "WA", 0.065m },
            { "IL", 0.0625m }, { "OR", 0.00m }, { "NV", 0.0685m }, { "AZ", 0.056m }, { "CO", 0.029m },
            { "GA", 0.04m }, { "MA", 0.0625m }, { "NJ", 0.06625m }, { "PA", 0.06m }, { "OH", 0.0575m }
        };

        /// <summary>Tax codes that are never taxed.</summary>
        private static readonly HashSet<string> m_ExemptCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "ON030000", "NT" };
        /// <summary>Company codes; a company's id is its place in this list plus one.</summary>
        private static readonly List<string> m_Companies = new List<string>();

        private static readonly List<TransactionModel> m_Kept = new List<TransactionModel>();
        private static long m_LastId;
        private string m_AccountId;
        private string m_LicenseKey;
        #endregion Fields

        #region Constructors
        public AvaTaxClient(string appName, string appVersion, string machineName, AvaTaxEnvironment environment)
        {
        }
        #endregion Constructors

        #region Methods
        /// <summary>Sets the credentials and returns this same client.</summary>
        public AvaTaxClient WithSecurity(string accountId, string licenseKey)
        {
            m_AccountId = accountId;
            m_LicenseKey = licenseKey;
            return this;
        }

        /// <summary>authenticated is true when both the account id and the licence key are given.</summary>
        public PingResultModel Ping()
        {
            return new PingResultModel { authenticated = !string.IsNullOrEmpty(m_AccountId) && !string.IsNullOrEmpty(m_LicenseKey) };
        }

        public TransactionModel GetTransactionByCode(string companyCode, string transactionCode, DocumentType? documentType = null, string include = null)
        {
            return m_Kept[Find(companyCode, transactionCode)];
        }

        /// <summary>Marks the kept transaction Cancelled and returns it.</summary>
        public TransactionModel VoidTransaction(string companyCode, string transactionCode, DocumentType? documentType, string include, VoidTransactionModel model)
        {
            TransactionModel t = m_Kept[Find(companyCode, transactionCode)];
            t.status = DocumentStatus.Cancelled;
            return t;
        }

        /// <summary>Every transaction kept for the company, oldest first.</summary>
        public FetchResult<TransactionModel> ListTransactionsByCompany(string companyCode, int? dataSourceId, string include, string filter, int? top, int? skip, string orderBy)
        {
            CheckSignedIn();
            int companyId = CompanyId(companyCode);
            List<TransactionModel> found = m_Kept.FindAll(t => t.companyId == companyId);
            return new FetchResult<TransactionModel> { count = found.Count, value = found };
        }

        public Task<TaxRateModel> TaxRatesByAddressAsync(string line1, string line2, string line3, string city, string region, string postalCode, string country)
        {
            CheckSignedIn();
            return Task.FromResult(new TaxRateModel { totalRate = Rate(new[] { line1, line2, line3, city, region, postalCode, country }) });
        }

        /// <summary>
        /// Taxes each line at the region's rate (0 for an exempt tax code), rounded to cents. A
        /// SalesOrder comes back Temporary; other types are kept, Saved or Committed.
        /// </summary>
        internal TransactionModel CreateTransaction(string companyCode, TransactionModel request, string[] address, bool commit)
        {
            CheckSignedIn();
            decimal rate = Rate(address);
            TransactionModel t = JsonConvert.DeserializeObject<TransactionModel>(JsonConvert.SerializeObject(request));
            t.code = t.code ?? Guid.NewGuid().ToString();
            t.companyId = CompanyId(companyCode);
            t.region = address[4];
            foreach (TransactionLineModel line in t.lines)
            {
                line.rate = m_ExemptCodes.Contains(line.taxCode ?? "") ? 0.00m : rate;
                line.tax = Math.Round(line.lineAmount * line.rate, 2, MidpointRounding.AwayFromZero);
                t.totalAmount += line.lineAmount;
                t.totalTax += line.tax;
            }
            if (t.type == DocumentType.SalesOrder)
            {
                t.status = DocumentStatus.Temporary;
                return t;
            }
            t.id = ++m_LastId;
            t.status = commit ? DocumentStatus.Committed : DocumentStatus.Saved;
            m_Kept.RemoveAll(k => k.companyId == t.companyId && k.code == t.code);
            m_Kept.Add(t);
            return t;
        }

        /// <summary>The rate of the address's region; an empty or unknown region throws, naming the address.</summary>
        private static decimal Rate(string[] address)
        {
            decimal rate;
            if (string.IsNullOrEmpty(address[4]) || !m_Rates.TryGetValue(address[4], out rate))
            {
                throw new AvaTaxError("InvalidAddress", "No tax rate for the region '" + address[4] + "' of the address: "
                    + string.Join(", ", Array.FindAll(address, a => !string.IsNullOrEmpty(a))));
            }
            return rate;
        }

        /// <summary>The index in m_Kept of the company's transaction with that code; throws when there is none.</summary>
        private int Find(string companyCode, string transactionCode)
        {
            CheckSignedIn();
            int companyId = CompanyId(companyCode);
            int index = m_Kept.FindIndex(t => t.companyId == companyId && t.code == transactionCode);
            if (index < 0)
            {
                throw new AvaTaxError("EntityNotFoundError", "Transaction '" + transactionCode + "' was not found in company '" + companyCode + "'.");
            }
            return index;
        }

        private static int CompanyId(string companyCode)
        {
            if (!m_Companies.Contains(companyCode))
            {
                m_Companies.Add(companyCode);
            }
            return m_Companies.IndexOf(companyCode) + 1;
        }

        private void CheckSignedIn()
        {
            if (!Ping().authenticated.Value)
            {
                throw new AvaTaxError("AuthenticationException", "Authentication failed: an account id and a licence key are required.");
            }
        }
        #endregion Methods
    }
}
