// Stands in for the AvaTax REST client and its service: the enums, models and error the program reads.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Avalara.AvaTax.RestClient
{
    #region Enums
    public enum AvaTaxEnvironment { Sandbox, Production }

    /// <summary>SalesOrder is an estimate that is not kept; SalesInvoice is kept.</summary>
    public enum DocumentType { SalesOrder, SalesInvoice }

    /// <summary>
    /// This stub keeps four statuses, while the AvaTax client's DocumentStatus also has others such
    /// as Posted and Adjusted, so Committed and Cancelled have different numeric values here.
    /// </summary>
    public enum DocumentStatus { Temporary, Saved, Committed, Cancelled }
    public enum TransactionAddressType { SingleLocation }
    public enum VoidReasonCode { DocVoided }
    #endregion Enums

    #region Models
    public class PingResultModel
    {
        public bool? authenticated { get; set; }
    }

    public class TaxRateModel
    {
        /// <summary>The region's rate, for example 0.0725 for 7.25%.</summary>
        public decimal? totalRate { get; set; }
    }

    public class VoidTransactionModel
    {
        public VoidReasonCode? code { get; set; }
    }

    public class FetchResult<T>
    {
        public int count { get; set; }
        public List<T> value { get; set; }
    }

    public class TransactionLineModel
    {
        public string lineNumber { get; set; }
        public string itemCode { get; set; }
        public string description { get; set; }
        public string taxCode { get; set; }
        public decimal quantity { get; set; }
        public decimal lineAmount { get; set; }
        public decimal rate { get; set; }
        public decimal tax { get; set; }
    }

    public class TransactionModel
    {
        public long id { get; set; }
        public string code { get; set; }
        public int companyId { get; set; }
        public DateTime date { get; set; }
        public DocumentStatus status { get; set; }
        public DocumentType type { get; set; }
        public string customerCode { get; set; }
        public string referenceCode { get; set; }
        public string region { get; set; }
        public decimal totalAmount { get; set; }
        public decimal totalTax { get; set; }
        public List<TransactionLineModel> lines { get; set; } = new List<TransactionLineModel>();

        /// <summary>The model as indented JSON.</summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented, new StringEnumConverter());
        }
    }
    #endregion Models

    #region Errors
    public class ErrorInfo
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    public class ErrorResult
    {
        public ErrorInfo error { get; set; }

        /// <summary>The error as indented JSON.</summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    /// <summary>Thrown by every failed call; error.error.message says what went wrong.</summary>
    public class AvaTaxError : Exception
    {
        public ErrorResult error { get; }

        public AvaTaxError(string code, string message) : base(message)
        {
            error = new ErrorResult { error = new ErrorInfo { code = code, message = message } };
        }
    }
    #endregion Errors
}
