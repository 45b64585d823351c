/*
 * Owns a pointer to a native AscCmnClient and frees it on disposal: Dispose() calls Dispose(true),
 * which runs ReleaseResources to delete the native object and clear the pointer.
 */
using System;

using AscOpc;

namespace Fenvovo.ClientAce.OpcCmn
{
    /// <summary>Enumerates the OPC servers found on both local and remote hosts</summary>
    public partial class OpcServerEnum : IDisposable
    {
        #region Private Members
        unsafe private AscCmnClient* m_AscCmnClient;
        
        #endregion

        #region Private Methods

        /// <summary>Releases the native client held by the enumerator.</summary>
        private unsafe void ReleaseResources()
        {
            // The null check and the reset after deletion mean a second Dispose finds null and
            // deletes nothing twice.
            if (this.m_AscCmnClient != null)
            {
                Module1.delete(this.m_AscCmnClient);
                this.m_AscCmnClient = null;
            }
        }
        #endregion

        #region Public Methods

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to finalize this object once resources are released.
            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion
    }

}
