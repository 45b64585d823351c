using System;

namespace Fenvovo.ClientAce.OpcCmn
{
    /// <summary>Helper class for describing an Endpoint</summary>
    public class EndpointIdentifier : IDisposable
    {
        #region Private Members

        /// <summary>The security policy the endpoint uses</summary>
        private string m_SecurityPolicyUri;

        /// <summary>The message security mode the endpoint uses/</summary>
        private byte m_MessageSecurityMode;

        /// <summary>The endpoint URL of the server.</summary>
        private string m_EndpointUrl;

        /// <summary>The certificate the server is using</summary>
        private byte[] m_ServerCertificate;

        /// <summary>The URI of the server.</summary>
        private string m_ApplicationUri;

        /// <summary>The product URI of the server.</summary>
        private string m_ProductUri;

        /// <summary>The application's name</summary>
        private string m_ApplicationName;
        #endregion

        #region Private Methods

        /// <summary>Releases the resources held by the endpoint.</summary>
        private void ReleaseResources()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>The Constructor</summary>
        public EndpointIdentifier()
        {
            // m_EndpointUrl is not reset here, so it keeps its default of null until the
            // EndpointUrl setter runs.
            this.m_SecurityPolicyUri = null;
            // Zero matches none of the modes 1 to 3, so a new instance shows "Invalid" for the
            // mode in ToString until MessageSecurityMode is set.
            this.m_MessageSecurityMode = 0;
            this.m_ApplicationUri = null;
            this.m_ProductUri = null;
            this.m_ApplicationName = null;
            this.m_ServerCertificate = null;
        }

        /// <summary>Get and Set the Security Policy URI</summary>
        public string SecurityPolicyUri
        {
            get
            {
                return this.m_SecurityPolicyUri;
            }
            set
            {
                this.m_SecurityPolicyUri = value;
            }
        }

        /// <summary>Get and Set the message security mode. Possible values are NONE(1), SIGN(2), SIGN and ENCRYPT(3)</summary>
        public byte MessageSecurityMode
        {
            get
            {
                return this.m_MessageSecurityMode;
            }
            set
            {
                this.m_MessageSecurityMode = value;
            }
        }

        /// <summary>Get and Set the endpoint URL</summary>
        public string EndpointUrl
        {
            get
            {
                return this.m_EndpointUrl;
            }
            set
            {
                this.m_EndpointUrl = value;
            }
        }

        /// <summary>Get and Set the URI of the application</summary>
        public string ApplicationUri
        {
            get
            {
                return this.m_ApplicationUri;
            }
            set
            {
                this.m_ApplicationUri = value;
            }
        }

        /// <summary>Get and Set the product URI of the application</summary>
        public string ProductUri
        {
            get
            {
                return this.m_ProductUri;
            }
            set
            {
                this.m_ProductUri = value;
            }
        }

        /// <summary>Get and Set the name of the application</summary>
        public string ApplicationName
        {
            get
            {
                return this.m_ApplicationName;
            }
            set
            {
                this.m_ApplicationName = value;
            }
        }

        /// <summary>Get and Set the server's certificate</summary>
        public byte[] ServerCertificate
        {
            get
            {
                return this.m_ServerCertificate;
            }
            set
            {
                this.m_ServerCertificate = value;
            }
        }

        /// <summary>Describes the endpoint by application name, security policy and message security mode</summary>
        public override string ToString()
        {
            // Example: name "Srv", policy Basic256 and mode 3 give "Srv - Basic256 -
            // SignAndEncrypt". A null name joins as empty, giving " - Basic256 - SignAndEncrypt".
            string retVal = this.m_ApplicationName + " - ";
            // The comparison is exact and case-sensitive. Any other policy URI, null included, is
            // shown as "Invalid".
            if (this.m_SecurityPolicyUri == "http://opcfoundation.org/UA/SecurityPolicy#None")
            {
                retVal += "None";
            }
            else if (this.m_SecurityPolicyUri == "http://opcfoundation.org/UA/SecurityPolicy#Basic128Rsa15")
            {
                retVal += "Basic128Rsa15";
            }
            else if (this.m_SecurityPolicyUri == "http://opcfoundation.org/UA/SecurityPolicy#Basic256")
            {
                retVal += "Basic256";
            }
            else
            {
                retVal += "Invalid";
            }

            retVal += " - ";
            // The numbers follow the MessageSecurityMode summary: 1 is None, 2 is Sign and 3 is
            // SignAndEncrypt. Zero and anything above 3 print "Invalid".
            switch (this.m_MessageSecurityMode)
            {
                case 1:
                    retVal += "None";
                    break;
                case 2:
                    retVal += "Sign";
                    break;
                case 3:
                    retVal += "SignAndEncrypt";
                    break;
                default:
                    retVal += "Invalid";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// The release work runs only when disposing is true, which is the path taken from
        /// Dispose(). An override should call this base method so that ReleaseResources still runs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Called after release so that no finalizer in a derived class runs cleanup a second
            // time.
            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion
    }
}
