/*
 * Keeps one process-wide registry of sessions and chooses what to open from the number of config
 * entries. Six or more entries give a LogicConnect cached per uri, two or three reuse a single
 * LoginConnect, and any other count is treated as a bare transport request whose uri is parsed and
 * opened over TCP. Tick drives each registered session, and Close unregisters a session before
 * shutting it down.
 */
using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SDK
{
    public class ConnectManager : IConnectManager
    {
        LoginConnect login_connect = null;
        Dictionary<string, LogicConnect> logic_connects = new Dictionary<string, LogicConnect>();
        private ConnectManager() { }
        private static IConnectManager c_inc = new ConnectManager();
        public static IConnectManager Instance
        {
            get { return c_inc; }
        }

        public IConnect Open(IDictionary cfg)
        {
            if (cfg.Count >= 6)  // this is logic connect
            {
                string uri = cfg["uri"] as string;
                // An existing logic session for the same uri is returned as it is, without
                // reconnecting.
                if (logic_connects.ContainsKey(uri))
                {
                    return logic_connects[uri];
                }

                LogicConnect logic_connect = new LogicConnect();
                logic_connect.Connect(cfg);
                logic_connects[uri] = logic_connect;
                return logic_connect;
            }

            // default is login connect
            if (cfg.Count == 2 || cfg.Count == 3)
            {
                // The single login session is reused and reconnected on every call.
                if (login_connect == null)
                {
                    login_connect = new LoginConnect();
                }

                login_connect.Connect(cfg);
                return login_connect;
            }

            // parse uri
            Uri uri2 = new Uri(cfg["uri"] as string);
            string schema = uri2.Scheme;

            switch (schema)
            {
                case "tcp":
                    {
                        // A host that matches a dotted four-number pattern is used directly; other
                        // hosts are resolved through DNS, and the first address is taken.
                        Match ipmatch = Regex.Match(uri2.Host, @"(\d{1,3}\.){3}\d{1,3}");
                        if (ipmatch.Success)
                        {
                            TcpConnect conn = new TcpConnect(uri2.Host, uri2.Port);
                            conn.Connect();
                            return conn;
                        }
                        else
                        {
                            try
                            {
                                var ips = System.Net.Dns.GetHostAddresses(uri2.Host);
                                TcpConnect conn = new TcpConnect(ips[0].ToString(), uri2.Port);
                                conn.Connect();
                                return conn;
                            }
                            catch (System.Exception)
                            {
                                // A failed lookup or an empty address list ends here, and the null
                                // makes the calling session CONNECT_FAIL.
                                return null;
                            }
                        }
                    }

                default:
                    throw new NotImplementedException();
            }
        }

        public void Tick()
        {
            if (login_connect != null)
            {
                login_connect.Tick();
            }
            foreach (var v in logic_connects)
            {
                v.Value.Tick();
            }
        }

        public void Close(IConnect conn)
        {
            // stop care about it
            foreach (var v in logic_connects)
            {
                if (object.ReferenceEquals(v.Value, conn))
                {
                    logic_connects.Remove(v.Key);
                    // Breaking right after Remove stops the enumeration before the changed
                    // dictionary is iterated again.
                    break;
                }
            }

            if(object.ReferenceEquals(login_connect, conn))
            {
                login_connect = null;
            }

            // Shutdown also runs for a transport that was never registered, as when ConnectConnect
            // replaces its old socket.
            conn.Shutdown();
        }

        public void Shutdown()
        {
            // Only logic sessions are shut down here; the login session is left as it is.
            foreach (var v in logic_connects)
            {
                v.Value.Shutdown();
            }
        }

        public void Clear()
        {
            Shutdown();
            logic_connects.Clear();
        }
    }
}
