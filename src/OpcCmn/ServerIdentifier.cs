using System;

using AscOpc;

namespace Fenvovo.ClientAce.OpcCmn
{
    /// <summary>Identifies an opc server server using url or host name, prog id, and/or class id.</summary>
    public class ServerIdentifier : IDisposable
    {
        #region Private Members

        /// <summary>The server url</summary>
        private string          m_Url;
        
        /// <summary>The host name of the server</summary>
        private string          m_HostName;
        
        /// <summary>The prog id of the server.</summary>
        private string          m_ProgId;

        /// <summary>The clsid of the server.</summary>
        private string          m_Clsid;

        /// <summary>The category of the server</summary>
        private ServerCategory m_Category;

        /// <summary>The endpoint of the OPC UA  Server</summary>
        private EndpointIdentifier m_EndpointIdentifier;
        #endregion

        #region Private Methods

        /// <summary>Releases the resources held by the server identifier.</summary>
        private void ReleaseResources()
        {
        }

        /// <summary>Initializes the the server identifier structure</summary>
        private void Initialize(string nodeName, string progId, string clsId)
        {
            // Any endpoint is cleared here, because only the UA constructor keeps one and it does
            // not call this method.
            this.m_EndpointIdentifier = null;
            // Starts empty, so a category with no case below, such as OPCUA, yields a URL
            // beginning with "://".
            string protocol = string.Empty;

            // Reads m_Category, so it must be assigned before this method runs; both classic
            // constructors do that first.
            switch (this.m_Category)
            {
                case ServerCategory.OPCDA:
                    {
                        protocol = "opcda";
                        break;
                    }
                case ServerCategory.OPCDX:
                    {
                        protocol = "opcdx";
                        break;
                    }
                case ServerCategory.OPCAE:
                    {
                        protocol = "opcae";
                        break;
                    }
                case ServerCategory.OPCHDA:
                    {
                        protocol = "opchda";
                        break;
                    }
                case ServerCategory.OPCXMLDA:
                    {
                        // XML-DA uses the http scheme instead of an opc-prefixed name.
                        protocol = "http";
                        break;
                    }
            }
            this.m_Clsid = clsId;
            this.m_HostName = nodeName;
            this.m_ProgId = progId;
            this.m_Url = string.Format("{0}://{1}/{2}/{3}", protocol, nodeName, progId, clsId);
        }

        /// <summary>A Constructor for OPC UA Servers</summary>
        public ServerIdentifier(string url, EndpointIdentifier endpoint)
        {
            // The UA path sets no host name, so HostName stays null, and the given URL is stored
            // as is rather than composed.
            m_Category = ServerCategory.OPCUA;
            m_Url = url;
            // The chained assignment sets both prog id and clsid to empty strings, not null.
            this.m_ProgId = this.m_Clsid = string.Empty;
            this.m_EndpointIdentifier = endpoint;
        }

        
        #endregion

        #region Public Methods

        /// <summary>A Constructor</summary>
        public ServerIdentifier(string nodeName, string progId, string clsId, AscOpc.ServerCategory category)
        {
            // Translates the AscOpc category into this namespace's ServerCategory case by case; a
            // value with no matching case leaves m_Category at its default.
            switch (category)
            {
                case AscOpc.ServerCategory.OPCDA:
                    m_Category = ServerCategory.OPCDA;
                    break;
                case AscOpc.ServerCategory.OPCDX:
                    m_Category = ServerCategory.OPCDX;
                    break;
                case AscOpc.ServerCategory.OPCAE:
                    m_Category = ServerCategory.OPCAE;
                    break;
                case AscOpc.ServerCategory.OPCHDA:
                    m_Category = ServerCategory.OPCHDA;
                    break;
                case AscOpc.ServerCategory.OPCXMLDA:
                    m_Category = ServerCategory.OPCXMLDA;
                    break;
                case AscOpc.ServerCategory.OPCUA:
                    m_Category = ServerCategory.OPCUA;
                    break;

            }
            // Must come after the switch because Initialize chooses the URL scheme from
            // m_Category.
            Initialize(nodeName, progId, clsId);
           
        }

        /// <summary>A Constructor</summary>
        public ServerIdentifier(string nodeName, string progId, string clsId, ServerCategory category)
        {
            // Stored before Initialize for the same reason as in the other constructor.
            this.m_Category = category;
            Initialize(nodeName, progId, clsId);

        }

        /// <summary>The prog id of the server.</summary>
        public string ProgID
        {
            get
            {
                return m_ProgId;
            }
            // Setting this does not rebuild Url, which keeps the prog id given at construction;
            // the same holds for HostName and CLSID.
            set
            {
                this.m_ProgId = value;
            }
        }

        /// <summary>The host name of the server.</summary>
        public string HostName
        {
            get
            {
                return m_HostName;
            }
            set
            {
                this.m_HostName = value;
            }
        }

        /// <summary>The URL of the server</summary>
        public string Url
        {
            get
            {
                return m_Url;
            }
            set
            {
                this.m_Url = value;
            }
        }

        /// <summary>The clsid of the server</summary>
        public string CLSID
        {
            get
            {
                return this.m_Clsid;
            }
            set
            {
                this.m_Clsid = value;
            }
        }

        /// <summary>The category of the server</summary>
        public ServerCategory Category
        {
            get
            {
                return this.m_Category;
            }
            // Changing the category afterwards neither rebuilds Url nor adds or clears the
            // endpoint.
            set
            {
                this.m_Category = value;
            }
        }

        /// <summary>The endpoint of the server</summary>
        public EndpointIdentifier Endpoint
        {
            get
            {
                return this.m_EndpointIdentifier;
            }
            set
            {
                this.m_EndpointIdentifier = value;
            }
        }


        /// <summary>
        /// Only the disposing path releases anything; with false this does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
        }
        #region IDisposable Members

        /// <summary>
        /// Calls Dispose(true) and then tells the runtime not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion
    }
}
