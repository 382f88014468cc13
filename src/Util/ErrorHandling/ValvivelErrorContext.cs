using System;

namespace VALVIVEL.PrireVan.Util.ErrorHandling
{
    /// <summary>
    /// Error context that gets provided to the ValvivelErrorForm for informing the user about an error.
    /// </summary>
    public class ValvivelErrorContext
    {
        /// <summary>
        /// Header to display in the form.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Text of the error.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Optional exception object.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Optional error message.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
