using System;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// Implements a wrapper object for an exception that can be thrown by an OPC method.
    /// </summary>
    public class OPCException : ApplicationException
    {
        /// <summary>
        /// The message starts with the result description and then the caller's detail text, for
        /// example "The operation timed out - &lt;message&gt;".
        /// </summary>
        internal OPCException(ResultID result, string message)
        : 
            base(String.Format("{0} - {1}", result.Description, message))
        {
            // The ResultID is kept so handlers can branch on the code rather than parse the
            // message text.
            m_Result = result;
        }

        /// <summary>
        /// With no extra text, the message is just the result description.
        /// </summary>
        internal OPCException(ResultID result)
        :
            base(result.Description)
        {
            m_Result = result;
        }

        /// <summary>
		/// The result ID associated with the exception.
		/// </summary>
        public ResultID ResultID
        {
            // This is set by both constructors, so it is non-null whenever a non-null result was
            // passed in.
            get { return m_Result; }
        }

		/// <summary>
		/// The result ID.
		/// </summary>
        private ResultID m_Result = null;
    }
}
