using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Fenvovo.ClientAce.OpcCmn;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// <para>The kinds of <see cref="UserIdentityToken"/>.</para>
    /// </summary>
    public enum UserTokenType
    {
        /// <summary>
        /// <para>No user identity.</para>
        /// </summary>
        Anonymous,

        /// <summary>
        /// <para>A user name and password.</para>
        /// </summary>
        UserName,

        /// <summary>
        /// <para>An X.509 certificate.</para>
        /// </summary>
        Certificate,

        /// <summary>
        /// <para>A token issued by an external service.</para>
        /// </summary>
        IssuedToken
    }

    /// <summary>
    /// <para>The interfaces a client can use to browse the server address space.</para>
    /// </summary>
    public enum BrowseInterface
    {
        /// <summary>
        /// <para>The interface the server prefers.</para>
        /// </summary>
        Default
    }

    /// <summary>
    /// <para>The Windows certificate store locations.</para>
    /// </summary>
    public enum WinStoreLocation
    {
        /// <summary>
        /// <para>The store of the current user.</para>
        /// </summary>
        CurrentUser
    }

    /// <summary>
    /// <para>Represents a UserIdentityToken.</para>
    /// </summary>
    public class UserIdentityToken
    {
        protected UserTokenType m_UserTokenType;
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UserIdentityToken"/>.</para>
        /// </summary>
        public UserIdentityToken()
        {
            // A plain UserIdentityToken always reports Anonymous, and this base class has no way
            // to change that type.
            m_UserTokenType = UserTokenType.Anonymous;
        }

        /// <summary>
        /// <para>Gets the <see cref="UserTokenType"/> of the <see cref="UserIdentityToken"/>.</para>
        /// </summary>
        public UserTokenType TokenType
        {
            get { return m_UserTokenType; }
        }
    }
    /// <summary>
    /// <para>Represents a UserIdentityToken based on the http://opcfoundation.org/UA/UserIdentity
    /// policy.</para>
    /// </summary>
    public class UserIdentityTokenUserPassword : UserIdentityToken
    {
        /// <summary>
        /// The user name and password are held as plain strings, and the setters accept null or
        /// empty without checking.
        /// </summary>
        private string m_UserName;
        private string m_Password;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UserIdentityTokenUserPassword"/>.</para>
        /// </summary>
        public UserIdentityTokenUserPassword()
        {
            m_UserTokenType = UserTokenType.UserName;
        }

        /// <summary>
        /// <para>Gets or sets the name of the user.</para>
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        /// <summary>
        /// <para>Gets or sets the password of the user.</para>
        /// </summary>
        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }
    }

    /// <summary>
    /// <para>Represents a UserIdentityToken based on the http://opcfoundation.org/UA/UserIdentity
    /// policy.</para>
    /// </summary>
    public class UserIdentityTokenCertificate : UserIdentityToken
    {
        /// <summary>
        /// The certificate and private key are raw byte arrays, stored by reference exactly as
        /// passed in.
        /// </summary>
        private byte[] m_UserCertificate;
        private byte[] m_UserPrivateKey;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UserIdentityTokenCertificate"/>.</para>
        /// </summary>
        public UserIdentityTokenCertificate()
        {
            m_UserTokenType = UserTokenType.Certificate;
        }

        /// <summary>
        /// <para>Gets or sets the certificate of the user.</para>
        /// </summary>
        public byte[] Certificate
        {
            get { return m_UserCertificate; }
            set { m_UserCertificate = value; }
        }

        /// <summary>
        /// <para>Gets or sets the private key of the user.</para>
        /// </summary>
        public byte[] PrivateKey
        {
            get { return m_UserPrivateKey; }
            set { m_UserPrivateKey = value; }
        }
    }
    /// <summary>
    /// <para>Represents a UserIdentityToken based on the http://opcfoundation.org/UA/UserIdentity
    /// policy.</para>
    /// </summary>
    public class UserIdentityTokenIssuedToken : UserIdentityToken
    {
        /// <summary>
        /// Token data is kept as given, and the encryption algorithm string is stored without
        /// validation.
        /// </summary>
        private byte[] m_UserTokenData;
        private string m_EncryptionAlgorithm;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UserIdentityTokenIssuedToken"/>.</para>
        /// </summary>
        public UserIdentityTokenIssuedToken()
        {
            m_UserTokenType = UserTokenType.IssuedToken;
        }

        /// <summary>
        /// <para>Gets or sets the token data of the user.</para>
        /// </summary>
        public byte[] TokenData
        {
            get { return m_UserTokenData; }
            set { m_UserTokenData = value; }
        }

        /// <summary>
        /// <para>Gets or sets the encryption algorithm of the user token.</para>
        /// </summary>
        public string EncryptionAlgorithm
        {
            get { return m_EncryptionAlgorithm; }
            set { m_EncryptionAlgorithm = value; }
        }
    }

    /// <summary>
    /// <para>Contains the parameters used to connect to a server.</para>
    /// </summary>
    public class ConnectInfo
    {
        private String m_defaultNamespaceUri;
        private String m_LocalId;
        /// <summary>
        /// U1 marshals each bool as a single byte for native interop, and the accessors below carry
        /// the same attribute.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private bool m_RetryInitialConnection;
        [MarshalAs(UnmanagedType.U1)]
        private bool m_RetryAfterConnectionError;
        [MarshalAs(UnmanagedType.U1)]
        private bool m_bDoServerCertificateVerify;
        private int m_KeepAliveTime;
        private int m_UACallTimeout;

        private string m_SecurityPolicyUri;
        private byte m_MessageSecurityMode;
        private byte[] m_ServerCertificate;
        private byte[] m_ClientCertificate;
        private byte[] m_ClientPrivateKey;
        private string m_CertificateStoreName;
        private BrowseInterface m_browseInterface;
        [MarshalAs(UnmanagedType.U1)]
        private bool m_DoAdviseActiveRWGroup;
        [MarshalAs(UnmanagedType.U1)]
        private bool m_ForceActiveRWGroup;
        [MarshalAs(UnmanagedType.U1)]
        private bool m_DisableCacheReadForActiveRWGroup;
        private uint m_RWGroupUpdateRate;
        private String m_ClientName;
        private UserIdentityToken m_UserIdentityToken;
        private WinStoreLocation m_CertificateStoreLocation;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConnectInfo"/>.</para>
        /// </summary>
        public ConnectInfo()
        {
            // An empty namespace URI is the default, and this constructor and the four-argument
            // one set the same defaults.
            m_defaultNamespaceUri = "";
            m_LocalId = "en";
            // Unlike the default here, the four-argument constructor takes both retry flags and
            // the keep-alive time from its caller.
            m_RetryInitialConnection = false;  //- Do not retry after initial connection failed
            m_RetryAfterConnectionError = true;//- Retry after connection went down
            m_bDoServerCertificateVerify = true;
            // Keep-alive and call timeout are in milliseconds, so 10000 means 10 seconds each.
            m_KeepAliveTime = 10000;
            m_UACallTimeout = 10000;

            // Defaults to no security, with MessageSecurityMode 0x01 and no certificates or key
            // set.
            m_SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#None";
            m_MessageSecurityMode = 0x01;
            m_ServerCertificate = null;
            m_ClientCertificate = null;
            m_ClientPrivateKey = null;

            m_browseInterface = BrowseInterface.Default;
            // Per the property docs, a READWRITE group is added for each group created active, and
            // ForceActiveRWGroup extends this to groups created inactive.
            m_DoAdviseActiveRWGroup = true;     //- On every group create a READWRITE counterpart
            m_ForceActiveRWGroup = false;           //- Only create it if group was created Active=true
            m_DisableCacheReadForActiveRWGroup = false;
            // Polling rate of the internal READWRITE group, in milliseconds as used for the other
            // timers, so 2000 polls every 2 seconds.
            m_RWGroupUpdateRate = 2000;

            m_ClientName = null;    //- use default supplied values

            // No identity token is set by default, and m_CertificateStoreName and
            // m_CertificateStoreLocation are left at their field defaults.
            m_UserIdentityToken = null;
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ConnectInfo"/>.</para>
        /// </summary>
        /// <param name="localID">
        /// <para>The <see cref="LocalId"/> of the new instance.</para>
        /// </param>
        /// <param name="retryInitialConnection">
        /// <para>The value to initialize <see cref="RetryInitialConnection"/> with.</para>
        /// </param>
        /// <param name="retryAfterConnectionError">
        /// <para>The value to initialize <see cref="RetryAfterConnectionError"/> with.</para>
        /// </param>
        /// <param name="keepAliveTime">
        /// <para>The value to initialize <see cref="KeepAliveTime"/> with.</para>
        /// </param>
        public ConnectInfo(string localID,
                      [MarshalAs(UnmanagedType.U1)]  bool retryInitialConnection,
                      [MarshalAs(UnmanagedType.U1)]  bool retryAfterConnectionError,
                      int keepAliveTime)
        {
            m_defaultNamespaceUri = "";
            // localID is stored unchecked, so null or empty is accepted, unlike the "en" default
            // of the parameterless constructor.
            m_LocalId = localID;
            m_RetryInitialConnection = retryInitialConnection;
            m_RetryAfterConnectionError = retryAfterConnectionError;
            m_bDoServerCertificateVerify = true;
            // keepAliveTime is not range-checked, so zero or a negative value is stored as given.
            m_KeepAliveTime = keepAliveTime;
            m_UACallTimeout = 10000;

            m_SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#None";
            m_MessageSecurityMode = 0x01;
            m_ServerCertificate = null;
            m_ClientCertificate = null;
            m_ClientPrivateKey = null;

            m_browseInterface = BrowseInterface.Default;
            m_DoAdviseActiveRWGroup = true;     //- On every group create a READWRITE counterpart
            m_ForceActiveRWGroup = false;           //- Only create it if group was created Active=true
            m_DisableCacheReadForActiveRWGroup = false;
            m_RWGroupUpdateRate = 2000;

            m_ClientName = null;    //- use default supplied values

            m_UserIdentityToken = null;
        }
        /// <summary>
        /// <para>Gets/sets the default Uri of the namespace which 
        /// contains the DA node set.</para>
        /// </summary>
        public string DefaultNamespaceUri
        {
            get { return m_defaultNamespaceUri; }
            set { m_defaultNamespaceUri = value; }
        }
        /// <summary>
        /// <para>Gets/sets the browse interface which should be used
        /// to browse the server address space.</para>
        /// </summary>
        public BrowseInterface BrowseInterfaceSelection
        {
            get { return m_browseInterface; }
            set { m_browseInterface = value; }
        }
        /// <summary>
        /// <para>Gets/sets a value indicating whether an internal READWRITE
        /// counterpart should be created for every group.</para>
        /// </summary>
        public bool DoAdviseActiveRWGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_DoAdviseActiveRWGroup; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_DoAdviseActiveRWGroup = value; }
        }
        /// <summary>
        /// <para>Gets/sets a value indicating whether an internal active READWRITE group
        /// should be created, although the application only subscribed to
        /// a non active group.</para>
        /// </summary>
        public bool ForceActiveRWGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_ForceActiveRWGroup; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_ForceActiveRWGroup = value; }
        }
        /// <summary>
        /// <para>Gets/sets a value indicating whether the internal active READWRITE group
        /// should take over drive the individual item READ functions 
        /// from readable items.</para>
        /// </summary>
        public bool DisableCacheReadForActiveRWGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_DisableCacheReadForActiveRWGroup; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_DisableCacheReadForActiveRWGroup = value; }
        }
        /// <summary>
        /// <para>Gets/sets the request rate the internal active READWRITE
        /// group uses to poll for the current value.</para>
        /// </summary>
        public UInt32 RWGroupUpdateRate
        {
            get { return m_RWGroupUpdateRate; }
            set { m_RWGroupUpdateRate = value; }
        }
        /// <summary>
        /// <para>Gets/sets the local id which the client should use
        /// to initialize the OPC server.</para>
        /// </summary>
        public string LocalId
        {
            get { return m_LocalId; }
            set { m_LocalId = value; }
        }
        /// <summary>
        /// <para>Gets/sets the default Subscription keep alive time in milli seconds.</para>
        /// </summary>
        public int KeepAliveTime
        {
            get { return m_KeepAliveTime; }
            set { m_KeepAliveTime = value; }
        }
        /// <summary>
        /// <para>Gets/sets the default Unified Architecture call timeout in milli seconds.</para>
        /// </summary>
        public int UACallTimeout
        {
            get { return m_UACallTimeout; }
            set { m_UACallTimeout = value; }
        }
        /// <summary>
        /// <para>Gets/sets a value indicating whether a connection should start a retry
        /// operation if the initial connect failed.</para>
        /// </summary>
        public bool RetryInitialConnection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_RetryInitialConnection; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_RetryInitialConnection = value; }
        }

        /// <summary>
        /// <para>Gets/sets a value indicating whether a connection should start
        /// reconnect, if the connection went down, when the
        /// client is still initialized to connect.</para>
        /// </summary>
        public bool RetryAfterConnectionError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_RetryAfterConnectionError; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_RetryAfterConnectionError = value; }
        }
        /// <summary>
        /// <para>Gets/sets a value indicating whether the server certificate of the connection should
        /// be verified when connecting to the serer.</para>
        /// </summary>
        public bool DoServerCertificateVerify
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bDoServerCertificateVerify; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bDoServerCertificateVerify = value; }
        }
        /// <summary>
        /// <para>Gets/sets the security policy Uri which is used when connecting to the server.</para>
        /// </summary>
        public string SecurityPolicyUri
        {
            get { return m_SecurityPolicyUri; }
            set { m_SecurityPolicyUri = value; }
        }
        /// <summary>
        /// <para>Gets/sets the message security mode used when connecting to the server.</para>
        /// </summary>
        public byte MessageSecurityMode
        {
            get { return m_MessageSecurityMode; }
            set { m_MessageSecurityMode = value; }
        }
        /// <summary>
        /// <para>Gets/sets the server certificate.</para>
        /// </summary>
        public byte[] ServerCertificate
        {
            get { return m_ServerCertificate; }
            set { m_ServerCertificate = value; }

        }
        /// <summary>
        /// <para>Gets/sets the client certificate.</para>
        /// </summary>
        public byte[] ClientCertificate
        {
            get { return m_ClientCertificate; }
            set { m_ClientCertificate = value; }
        }
        /// <summary>
        /// <para>Gets/sets the client private key.</para>
        /// </summary>
        public byte[] ClientPrivateKey
        {
            get { return m_ClientPrivateKey; }
            set { m_ClientPrivateKey = value; }
        }
        /// <summary>
        /// <para>Gets/sets the certificate store name.</para>
        /// </summary>
        public string CertificateStoreName
        {
            get { return m_CertificateStoreName; }
            set { m_CertificateStoreName = value; }
        }

        /// <summary>
        /// <para>Gets/sets the client name to use for the session.</para>
        /// </summary>
        public String ClientName
        {
            get { return m_ClientName; }
            set { m_ClientName = value; }
        }

        /// <summary>
        /// <para>Gets/sets the user identity to use for the session.</para>
        /// </summary>
        public UserIdentityToken UserIdentity
        {
            get { return m_UserIdentityToken; }
            set { m_UserIdentityToken = value; }
        }
        /// <summary>
        /// <para>Gets/sets the <see cref="WinStoreLocation"/> of the <see cref="ConnectInfo"/>.</para>
        /// </summary>
        public WinStoreLocation CertificateStoreLocation
        {
            get { return m_CertificateStoreLocation; }
            set { m_CertificateStoreLocation = value; }
        }
    }
}
