/*
 * Tracks connected clients in one process-wide list, pairing each client id with the managed
 * thread that registered it and the time it did so. AddClient must run on the client's own thread,
 * because that thread id is what GetClientIdByThreadId later matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IS.Helper
{
    public class AOTClientMananger
    {
        /// <summary>
        /// This list is shared by all callers and is also the lock object. Entries are only
        /// appended, never updated, so one id can appear more than once.
        /// </summary>
        private static List<ClientConnection> _Clients = new List<ClientConnection>();
        public static void AddClient(Guid clientid)
        {
            lock(_Clients)
            {
                var threadid = System.Threading.Thread.CurrentThread.ManagedThreadId;
                _Clients.Add(new ClientConnection { Client = clientid, LastConnectTime = DateTime.Now, ThreadId = threadid });
            }
        }

        public static Guid GetClientIdByThreadId(int threadid)
        {
            var clientid = Guid.Empty;
            lock (_Clients)
            {
                // If several entries share the thread id, the first one wins. When nothing
                // matches, Guid.Empty is returned.
                var client= _Clients.FirstOrDefault(c=>c.ThreadId==threadid);
                if (client != null)
                    clientid = client.Client;
            }
            return clientid;
        }
        public static void RemoveClient(Guid clientid)
        {
            lock (_Clients)
            {
                _Clients.RemoveAll(c => c.Client == clientid);
            }
        }

        public static DateTime GetConnectTimeByClinetId(Guid clientid)
        {
            // This defaults to the current time, so an unknown id yields now rather than an error.
            var connecttime = DateTime.Now;
            lock (_Clients)
            {
                var client = _Clients.FirstOrDefault(c => c.Client == clientid);
                if (client != null)
                    connecttime = client.LastConnectTime;
            }
            return connecttime;
        }
    }

    public class ClientConnection
    {
        public Guid Client { get; set; }
        public DateTime LastConnectTime { get; set; }
        public int ThreadId { get; set; }
    }
}
