using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Fenvovo.ClientAce.OpcDaClient
{
    /// <summary>
    /// <para>Manages handles used by the Fenvovo.ClientAce.OpcDaClient.
    /// The handle manager assigns new handles, if no
    /// useable handles exist any more. </para>
    /// </summary>
    class HandleManager
    {
        /// <summary>
        /// Freed handles go into these lists and are handed out again oldest first, before any new
        /// value is taken from the counter.
        /// </summary>
        private List<uint> m_SubscriptionHandlesToUse = new List<uint>(32);
        private Object m_SubscriptionHandlesToUseSyncRoot;
        /// <summary>
        /// Subscription handles start at 1 so that 0 is never issued for a subscription, while the
        /// read and write counters start at 0.
        /// </summary>
        private uint m_NextNewSubscriptionHandle = 1; // start with 1, 0 may indicate error

        private List<uint> m_ReadAsyncHandlesToUse = new List<uint>(32);
        private Object m_ReadAsyncHandlesToUseSyncRoot;
        private uint m_NextReadAsyncHandle = 0;

        private List<uint> m_WriteAsyncHandlesToUse = new List<uint>(32);
        private Object m_WriteAsyncHandlesToUseSyncRoot;
        private uint m_NextWriteAsyncHandle = 0;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="HandleManager"/> <see langword="class"/>.</para>
        /// </summary>
        public HandleManager()
        {
            // Each list's ICollection.SyncRoot is the lock for that pool, so subscription, read
            // and write handles never block one another.
            m_SubscriptionHandlesToUseSyncRoot = ((ICollection)m_SubscriptionHandlesToUse).SyncRoot;
            m_ReadAsyncHandlesToUseSyncRoot = ((ICollection)m_ReadAsyncHandlesToUse).SyncRoot;
            m_WriteAsyncHandlesToUseSyncRoot = ((ICollection)m_WriteAsyncHandlesToUse).SyncRoot;
        }
        /// <summary>
        /// <para>Gets a handle unused until yet as a subscription handle.</para>
        /// </summary>
        /// <returns>
        /// <para>A free handle.</para>
        /// </returns>
        public UInt32 GetSubscriptionHandle()
        {
            UInt32 handle;

            // Enter and Exit are not wrapped in try/finally, so an exception between them would
            // leave this lock held.
            Monitor.Enter(m_SubscriptionHandlesToUseSyncRoot);
            {

                if (m_SubscriptionHandlesToUse.Count > 0)
                {
                    // Removing index 0 shifts the remaining items, so each reuse costs time in
                    // proportion to the list length.
                    handle = m_SubscriptionHandlesToUse[0];
                    m_SubscriptionHandlesToUse.RemoveAt(0);
                }
                else
                {
                    // Post-increment returns the current value and then advances, so the first two
                    // fresh handles are 1 and 2.
                    handle = m_NextNewSubscriptionHandle++;
                }
            }
            Monitor.Exit(m_SubscriptionHandlesToUseSyncRoot);

            return handle;
        }
        /// <summary>
        /// <para>Returns a handle to the handle manager, if the handle is
        /// not used any more.</para>
        /// </summary>
        /// <param name="handle">
        /// <para>The handle to free.</para>
        /// </param>
        /// <remarks>
        /// <para>Only use handles got from GetSubscriptionHandle, do not use
        /// handles obtained from the server before.</para>
        /// <para>Do not return a handle twice, or return handles not
        /// got from GetSubscriptionHandle.</para>
        /// </remarks>
        public void RemoveSubscriptionHandle(UInt32 handle)
        {
            Monitor.Enter(m_SubscriptionHandlesToUseSyncRoot);
            // No duplicate check is made, so a handle returned twice can later be given to two
            // callers at once.
            m_SubscriptionHandlesToUse.Add(handle);
            Monitor.Exit(m_SubscriptionHandlesToUseSyncRoot);
        }

        /// <summary>
        /// <para>Gets a handle unused until yet as an asyncronous read request handle.</para>
        /// </summary>
        /// <returns>
        /// <para>A free handle.</para>
        /// </returns>
        public UInt32 GetReadAsyncHandle()
        {
            UInt32 handle;

            Monitor.Enter(m_ReadAsyncHandlesToUseSyncRoot);
            {

                if (m_ReadAsyncHandlesToUse.Count > 0)
                {
                    handle = m_ReadAsyncHandlesToUse[0];
                    m_ReadAsyncHandlesToUse.RemoveAt(0);
                }
                else
                {
                    // Read handles start at 0, so 0 is a valid read handle here.
                    handle = m_NextReadAsyncHandle++;
                }
            }
            Monitor.Exit(m_ReadAsyncHandlesToUseSyncRoot);

            return handle;
        }
        /// <summary>
        /// <para>Returns a handle to the handle manager, if the handle is
        /// not used any more.</para>
        /// </summary>
        /// <param name="handle">
        /// <para>The handle to free.</para>
        /// </param>
        public void RemoveReadAsyncHandle(UInt32 handle)
        {
            Monitor.Enter(m_ReadAsyncHandlesToUseSyncRoot);
            // Nothing checks that the handle came from GetReadAsyncHandle or is not already in the
            // pool.
            m_ReadAsyncHandlesToUse.Add(handle);
            Monitor.Exit(m_ReadAsyncHandlesToUseSyncRoot);
        }
        /// <summary>
        /// <para>Gets a handle unused until yet as an asyncronous write request handle.</para>
        /// </summary>
        /// <returns>
        /// <para>A free handle.</para>
        /// </returns>
        public UInt32 GetWriteAsyncHandle()
        {
            UInt32 handle;

            Monitor.Enter(m_WriteAsyncHandlesToUseSyncRoot);
            {

                if (m_WriteAsyncHandlesToUse.Count > 0)
                {
                    handle = m_WriteAsyncHandlesToUse[0];
                    m_WriteAsyncHandlesToUse.RemoveAt(0);
                }
                else
                {
                    // Write handles also start at 0, and they are counted separately from read
                    // handles, so the same number can be in use as both at once.
                    handle = m_NextWriteAsyncHandle++;
                }
            }
            Monitor.Exit(m_WriteAsyncHandlesToUseSyncRoot);

            return handle;
        }
        /// <summary>
        /// <para>Returns a handle to the handle manager, if the handle is
        /// not used any more.</para>
        /// </summary>
        /// <param name="handle">
        /// <para>The handle to free.</para>
        /// </param>
        public void RemoveWriteAsyncHandle(UInt32 handle)
        {
            Monitor.Enter(m_WriteAsyncHandlesToUseSyncRoot);
            m_WriteAsyncHandlesToUse.Add(handle);
            Monitor.Exit(m_WriteAsyncHandlesToUseSyncRoot);
        }
    }
}
