using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

using AscOpc;
using Fenvovo.ClientAce.OpcCmn;

namespace Fenvovo.ClientAce.OpcDaClient
{
    public unsafe partial class DaServerMgt : IDisposable
    {
        /// <summary>
        /// This is a native pointer that the garbage collector does not track. It must be released
        /// through ReleaseResources, not left to collection.
        /// </summary>
        private unsafe AscDaServer* m_AscDaClient;

        #region Instance Variables
        /// <summary>
        /// The GCHandles below keep the event delegates reachable while native code may call them.
        /// A delegate collected while native code still holds it would be invoked through a dead
        /// pointer.
        /// </summary>
        unsafe private CallbackWrapper* m_Callback;

        /// <summary>Event for server state change.</summary>
        private ServerStateChangedEventHandler m_ServerStateChanged;

        /// <summary>To hold the GC reference for ServerStateChanged.</summary>
        private GCHandle m_ServerStateChangedHandle;
        /// <summary>Event for DataChanged.</summary>
        private DataChangedEventHandler m_DataChanged;

        /// <summary>To hold the GC reference for DataChanged.</summary>
        private GCHandle m_DataChangedHandle;

        /// <summary>Event for ReadCompleted.</summary>
        private ReadCompletedEventHandler m_ReadCompleted;

        /// <summary>To hold the GC reference for ReadCompleted.</summary>
        private GCHandle m_ReadCompletedHandle;

        /// <summary>Event for WriteCompleted.</summary>
        private WriteCompletedEventHandler m_WriteCompleted;

        /// <summary>To hold the GC reference for WriteCompleted.</summary>
        private GCHandle m_WriteCompletedHandle;

        /// <summary>
        /// The value is exposed read-only through IsConnected and is false until it is assigned.
        /// </summary>
        private bool m_IsConnected;

        /// <summary>
        /// The public ServerStateChanged delegate reports this ServerState type, while the native
        /// callback receives a ServerStatus.
        /// </summary>
        private ServerState m_ServerState;

        /// <summary>Maps data change server handles to user-assigned server handles.</summary>
        private Dictionary<uint, Dictionary<uint, object>> m_UserHandles;

        /// <summary>Maps DCOM client handles to user-assigned client handles.</summary>
        private Dictionary<uint, uint> m_ClientHandles;

        /// <summary>Maps DCOM client group handles to user-assigned subscription handles.</summary>
        private Dictionary<uint, uint> m_GroupHandles;

        /// <summary>Maps the DCOM server transaction handle to the user-assigned transaction handle.</summary>
        private Dictionary<uint, uint> m_ReadTransactionHandles;

        /// <summary>
        /// This is the read-side counterpart of m_WriteClientHandles. Both nest a map from uint to
        /// object under a uint key, so a lookup needs an entry at both levels.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, object>> m_ReadClientHandles;

        /// <summary>Maps the DCOM server transaction handle to the user-assigned transaction handle.</summary>
        private Dictionary<uint, uint> m_WriteTransactionHandles;

        /// <summary>
        /// Same shape as m_ReadClientHandles, used for write completions. Inner values are typed as
        /// object and must be cast back when read.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, object>> m_WriteClientHandles;

        /// <summary>Manages client handles used for synchronous and asynchronous (callb/listener/discard)</summary>
        private HandleManager m_HandleManager;
        #endregion

        #region Delegates


        /// <summary>Native callback for server state changed.</summary>
        /// <param name="clientHandle">The client handle.</param>
        /// <param name="state">The new server status.</param>
        private delegate void ServerStateChangedEventHandlerNative(
            uint clientHandle,
            ServerStatus state);

        /// <summary>Callback for server state changed.</summary>
        /// <param name="clientHandle">The client handle.</param>
        /// <param name="state">The new server state.</param>
        public delegate void ServerStateChangedEventHandler(
            int clientHandle,
            ServerState state);


        /// <summary>Native callback for read data changes (spontaneous).</summary>
        /// <param name="hClientGroup">The client group handle.</param>
        /// <param name="hrMasterquality">The master quality of the values.</param>
        /// <param name="hrError">The master error of the values.</param>
        /// <param name="dwItemCount">The number of items.</param>
        /// <param name="vClientHandles">The client handles of the items.</param>
        /// <param name="vVQT">The values, qualities and timestamps of the items.</param>
        /// <param name="vErrors">The error codes of the items.</param>
        private unsafe delegate void DataChangedEventHandlerNative(
            uint hClientGroup,
            int hrMasterquality,
            int hrError,
            uint dwItemCount,
            uint* vClientHandles,
            int* vVQT,
            int* vErrors
            );


         /// <summary>Callback event handler for read data changes (spontaneous).</summary>
        /// <param name="clientSubscription">The client subscription.</param>
        /// <param name="allQualitiesGood">True if all qualities in itemValues are OpcRcw.Da.OPCQUALITY.GOOD.</param>
        /// <param name="noErrors">True if all error codes in itemValues are 0 (S_OK).</param>
        /// <param name="itemValues">Item values.</param>
        public delegate void DataChangedEventHandler(
            int clientSubscription, 
            [MarshalAs(UnmanagedType.U1)] bool allQualitiesGood, 
            [MarshalAs(UnmanagedType.U1)] bool noErrors, 
            [Out] ItemValueCallback[] itemValues);

        /// <summary>Native event handler for read completed.</summary>
        /// <param name="hTransaction">The transaction handle.</param>
        /// <param name="hrMasterquality">The master quality of the values.</param>
        /// <param name="hrError">The master error of the values.</param>
        /// <param name="dwItemCount">The number of items.</param>
        /// <param name="vClientHandles">The client handles of the items.</param>
        /// <param name="vVQT">The values, qualities and timestamps of the items.</param>
        /// <param name="vErrors">The error codes of the items.</param>
        private unsafe delegate void ReadCompletedEventHandlerNative(
            uint hTransaction,
            int hrMasterquality,
            int hrError,
            uint dwItemCount,
            uint* vClientHandles,
            int* vVQT,
            int* vErrors);

        /// <summary>Event handler for read completed.</summary>
        /// <param name="transactionHandle">The user-assigned transaction handle.</param>
        /// <param name="allQualitiesGood">True if all qualities in itemValues are OpcRcw.Da.OPCQUALITY.GOOD.</param>
        /// <param name="noErrors">True if all error codes in itemValues are 0 (S_OK).</param>
        /// <param name="itemValues">Item values for the read.</param>
        public delegate void ReadCompletedEventHandler(
                int transactionHandle,
                [MarshalAs(UnmanagedType.U1)] bool allQualitiesGood,
                [MarshalAs(UnmanagedType.U1)] bool noErrors,
                ItemValueCallback[] itemValues);

        /// <summary>Native callback for write operation completed.</summary>
        /// <param name="hTransaction">The transaction handle.</param>
        /// <param name="hrError">The master error of the write.</param>
        /// <param name="dwItemCount">The number of items.</param>
        /// <param name="vClientHandles">The client handles of the items.</param>
        /// <param name="vErrors">The error codes of the items.</param>
        private unsafe delegate void WriteCompletedEventHandlerNative(
            uint hTransaction,
            int hrError,
            uint dwItemCount,
            uint* vClientHandles,
            int* vErrors);

        /// <summary>Callback for write operation completed.</summary>
        /// <param name="transactionHandle">The user-assigned transactionHandle.</param>
        /// <param name="noErrors">True if all error codes in itemResults are 0 (S_OK).</param>
        /// <param name="itemResults">Item Results for the write.</param>
        public delegate void WriteCompletedEventHandler(
            int transactionHandle,
            [MarshalAs(UnmanagedType.U1)] bool noErrors,
            ItemResultCallback[] itemResults);
        #endregion

        #region Private Methods

        /// <summary>Frees the delegate handles and deletes the native callback and client.</summary>
        private void ReleaseResources()
        {
            if (this.m_ServerStateChangedHandle.IsAllocated)
            {
                this.m_ServerStateChangedHandle.Free();
            }
            if (this.m_DataChangedHandle.IsAllocated)
            {
                this.m_DataChangedHandle.Free();
            }
            if (this.m_ReadCompletedHandle.IsAllocated)
            {
                this.m_ReadCompletedHandle.Free();
            }
            if (this.m_WriteCompletedHandle.IsAllocated)
            {
                this.m_WriteCompletedHandle.Free();
            }
            if (this.m_Callback != null)
            {
                Module1.delete(this.m_Callback);
                this.m_Callback = null;
            }
            if (this.m_AscDaClient != null)
            {
                Module1.delete(this.m_AscDaClient);
                this.m_AscDaClient = null;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Cleanup runs only when disposing is true. Native pointers and GCHandles are outside
        /// normal collection, so skipping Dispose leaves them held.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
        }

        /// <summary>
        /// Callers should dispose each instance, because the delegate handles and native pointers
        /// here are not reclaimed by the garbage collector alone.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Called after release so that any finalizer does not repeat the native cleanup.
            GC.SuppressFinalize(this);
        }

        #endregion
        
        #region Public Properties

        /// <summary>Gets a value indicating whether the server is connected.</summary>
        public bool IsConnected
        {
            get
            {
                // Returns the stored flag and does not contact the server.
                return this.m_IsConnected;
            }
        }

        /// <summary>Gets a value indicating the connected server is running.</summary>
        public ServerState ServerState
        {
            get
            {
                // Returns the last stored state and does not poll the server.
                return this.m_ServerState;
            }
        }

        #endregion

    }
}
