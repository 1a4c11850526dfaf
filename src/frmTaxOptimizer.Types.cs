namespace BusinessWorksBridge
{
    public partial class frmTaxOptimizer
    {
        /// <summary>
        /// The document kind the window works on, chosen by the Sage action.
        /// </summary>
        public enum DocType
        {
            Quote,
            SalesOrder
        }

        /// <summary>
        /// The preview grid that an exported line is read into.
        /// </summary>
        public enum TargetGrid
        {
            SalesQuote,
            SalesOrder
        }
    }
}
