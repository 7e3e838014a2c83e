/*
 * Drives a client session over a transport obtained from ConnectManager: Connect opens the
 * transport and builds a handshake payload. Repeated Tick calls then move a state machine from
 * SOCKET_CONNECTING through LOGIC_CONNECTING to LOGIC_CONNECTED, or to CONNECT_FAIL on a rejecting
 * reply or a passed deadline. Once the socket is up, Tick sends a fixed text header raw, then the
 * subclass payload, and may start a cipher from key material the subclass derives. LogicConnect
 * sends identity fields and derives two MD5 digests, while LoginConnect sends only a version and
 * no key material. Send refuses to write until the handshake has succeeded.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;


namespace SDK
{
    /// <summary>
    /// Base for handshake sessions: subclasses supply the payload and optional key material, and
    /// the state machine lives here.
    /// </summary>
    public abstract class ConnectConnect : IConnect
    {
        /// <summary>
        /// Transport returned by ConnectManager.Open; it is replaced on each Connect and set to
        /// null by Shutdown.
        /// </summary>
        IConnect m_gameconn = null;
        /// <summary>
        /// Handshake payload, built once per Connect and sent when Tick first sees the socket open.
        /// </summary>
        byte [] m_logic_conn_data = null;
        /// <summary>
        /// Absolute deadline stored as ticks since DateTime's epoch; TimeSpan.Zero means there is
        /// no deadline.
        /// </summary>
        TimeSpan m_timeout; 
        /// <summary>
        /// Last config passed to Connect, kept so that ReConnect and GenKeyIV can reuse it.
        /// </summary>
        IDictionary m_cfg;

        protected abstract byte[] GenConnectionData(IDictionary cfg);
        /// <summary>
        /// Returning null makes Tick skip InitCipher.
        /// </summary>
        protected abstract KeyIV GenKeyIV(IDictionary cfg);

        protected ConnectConnect() {
            Status = CONNECT_STATUS.INITED;
        }
        public CONNECT_STATUS Status { get; private set; }

        /// <summary>
        /// 是否启动成功
        /// </summary>
        ///
        public bool IsConnected()
        {
            // Only a finished handshake counts here; an open socket alone does not.
            return Status == 
                    CONNECT_STATUS.LOGIC_CONNECTED;
        }

        /// <summary>
        /// 开始连接
        /// </summary>
        public void Connect(IDictionary cfg)
        {
            m_cfg = cfg;

            // Closing through the manager also calls Shutdown on the old transport.
            if (m_gameconn != null)
            {
                ConnectManager.Instance.Close(m_gameconn);
            }
            string uri = cfg["uri"] as string;
            
            // The transport request holds only the uri, so ConnectManager.Open takes its
            // uri-parsing path rather than the login or logic branches, which it picks by config
            // size.
            IDictionary conn_cfg = new Dictionary<string, object>();
            conn_cfg["uri"] = uri;
            m_gameconn = ConnectManager.Instance.Open(conn_cfg);
            // The payload is built even when the transport could not be opened.
            m_logic_conn_data = GenConnectionData(cfg);

            // A transport that could not be opened (the manager returns null) fails the session.
            Status = m_gameconn == null ? CONNECT_STATUS.CONNECT_FAIL : CONNECT_STATUS.SOCKET_CONNECTING;
            // The timeout arrives from script as a double and the cast truncates it, so 10.7 gives
            // a deadline 10 seconds from now.
            m_timeout = TimeSpan.Zero;
            if (cfg.Contains("timeout"))
            {
                int timeout = (int)(double)cfg["timeout"];
                m_timeout = new TimeSpan(DateTime.Now.Ticks)
                          + new TimeSpan(0, 0, timeout);
            }
        }

        /// <summary>
        /// Requires an earlier Connect, because it replays m_cfg.
        /// </summary>
        public void ReConnect()
        {
            Lua.printstr("ReConnect  Called.....");
            Connect(m_cfg);
        }

        /// <summary>
        /// 维护连接
        /// </summary>
        public void Tick()
        {
            // The deadline is checked only in the two connecting states, so an idle, finished or
            // dropped session never times out here.
            if ((Status == CONNECT_STATUS.SOCKET_CONNECTING || Status == CONNECT_STATUS.LOGIC_CONNECTING)
             && m_timeout != TimeSpan.Zero
             && m_timeout < new TimeSpan(DateTime.Now.Ticks))
            {
                Status = CONNECT_STATUS.CONNECT_FAIL;
                return;
            }

            switch (Status)
            {
                case CONNECT_STATUS.SOCKET_CONNECTING:
                    // Tick does nothing here until the transport reports its socket open.
                    if (m_gameconn.IsConnected())
                    {
                        // send header
                        byte[] header = System.Text.Encoding.UTF8.GetBytes("socket-connect-request\0");
                        // The header goes out through SendRaw and the payload through Send, and
                        // InitCipher is called only after both are written.
                        m_gameconn.SendRaw(header, 0, header.Length);

                        // send connection data
                        m_gameconn.Send(m_logic_conn_data, 0, m_logic_conn_data.Length);

                        // Key material is derived from m_cfg each time the socket comes up.
                        KeyIV key_iv = GenKeyIV(m_cfg);
                        if (key_iv != null)
                        {
                            (m_gameconn as TcpConnect).InitCipher(key_iv.Key, key_iv.IV);
                        }

                        Status = CONNECT_STATUS.LOGIC_CONNECTING;
                    }
                    break;

                case CONNECT_STATUS.LOGIC_CONNECTING:
                    byte[] buf;
                    int offset, size;
                    // When Recv returns false there is no reply yet, and the state waits for a
                    // later Tick or the deadline.
                    if (m_gameconn.Recv(out buf, out offset, out size))
                    {
                        // The byte at buf[0] decides: 0 accepts the session and any other value
                        // fails it; the remaining reply bytes are not used.
                        if (buf[0] == 0)
                        {
                            Status = CONNECT_STATUS.LOGIC_CONNECTED;
                        }
                        else
                        {
                            Status = CONNECT_STATUS.CONNECT_FAIL;
                        }
                    }
                    break;

                case CONNECT_STATUS.INITED:
                    // none
                    break;

                case CONNECT_STATUS.LOGIC_CONNECTED:
                    // A dropped transport moves the session to DISCONNECTED, where Recv still
                    // polls but Send refuses.
                    if (!m_gameconn.IsConnected())
                    {
                         Status = CONNECT_STATUS.DISCONNECTED;
                    }

                    break;

                case CONNECT_STATUS.DISCONNECTED:
                    // none
                    break;

                // Reached for CONNECT_FAIL and any status not listed above; it sets CONNECT_FAIL
                // only while the deadline lies in the future, and with no deadline the status
                // stays as it is.
                default:
                    // treat as connect faild
                    
                    if (m_timeout > new TimeSpan(DateTime.Now.Ticks))
                    {
                        Status = CONNECT_STATUS.CONNECT_FAIL;
                    }
                    break;
            }
        }

        /// <summary>
        /// Send send buffer to remote
        /// </summary>
        /// <param name="buf">buffer to be transmission</param>
        /// <param name="offset">offset of buffer</param>
        /// <param name="size">length of buf</param>
        /// <returns>return true if send success</returns>
        public bool Send(byte[] buf, int offset, int size) 
        {
            // Writes are refused unless the handshake has completed, so nothing reaches the
            // transport during setup or after a drop.
            if (!IsConnected())
            {
                return false;
            }

            return m_gameconn.Send(buf, offset, size);
        }

        public bool SendRaw(byte[] buf, int offset, int size)
        {
            // Callers always get this exception; the handshake header is written by Tick straight
            // to the transport.
            throw new InvalidOperationException();
        }

        public bool Recv(out byte[] buf, out int offset, out int size)
        {
            // The outputs are cleared first, so a refused read still returns defined values.
            buf = null;
            offset = 0;
            size = 0;

            // Reading is allowed when connected or DISCONNECTED, so the transport is still polled
            // after a drop.
            if (!IsConnected() 
             && Status != CONNECT_STATUS.DISCONNECTED)
            {
                return false;
            }
            
            return m_gameconn.Recv(out buf, out offset, out size);
        }

        public void Shutdown()
        {
            // Requires a live transport, because a null m_gameconn throws here; m_cfg is kept, so
            // ReConnect still works afterwards.
            m_gameconn.Shutdown();
            m_gameconn = null;
            Status = CONNECT_STATUS.INITED;
            m_logic_conn_data = null;
        }
    }

    /// <summary>
    /// Game-session handshake that sends identity and key fields and derives two MD5 digests as
    /// cipher material.
    /// </summary>
    public class LogicConnect : ConnectConnect
    {
        protected override byte[] GenConnectionData(IDictionary cfg)
        {
            // Script numbers arrive as doubles: uid stays a double and the other fields are
            // truncated to int.
            double uid = (double)cfg["uid"];
            string key = cfg["key"] as string;
            int key_index = (int)(double)cfg["keyindex"];
            int timestamp = (int)(double)cfg["timestamp"];
            int version = (int)(double)cfg["version"];
            Lua.printstr("uid=" + uid + ", keyindex=" + key_index.ToString()
                       + ", timestamp=" + timestamp.ToString() + ", version=" + version.ToString());

            byte[] key_index_bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(key_index));
            byte[] version_bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(version));
            // The uid is not converted by value; its IEEE 754 bits are reinterpreted as Int64 and
            // sent big-endian, so 1.0 goes out as 3F F0 00 00 00 00 00 00.
            byte[] uid_bytes = BitConverter.GetBytes(uid);
            Int64 uid_v = BitConverter.ToInt64(uid_bytes, 0);
            byte[] uid_i6 = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(uid_v));
            byte[] timestamp_bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(timestamp));
            byte[] key_bytes = Encoding.UTF8.GetBytes(key);
            Int16 key_length = (Int16)key.Length;
            byte[] key_length_data = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(key_length));

            // The layout is marker, uid (8), timestamp (4), key length (2), key bytes, key index
            // (4), version (4), with numbers big-endian; a key "abc" gives 23 + 3 = 26 bytes.
            int total_length = 1 + uid_i6.Length + timestamp_bytes.Length + key_bytes.Length
                             + key_length_data.Length + version_bytes.Length
                             + key_index_bytes.Length;

            byte[] ret = new byte[total_length];
            // Marker 1 identifies this payload; LoginConnect's payload starts with 0.
            ret[0] = 1;
            uid_i6.CopyTo(ret, 1);
            timestamp_bytes.CopyTo(ret, 1 + uid_i6.Length);
            key_length_data.CopyTo(ret, 1 + uid_i6.Length + timestamp_bytes.Length);
            key_bytes.CopyTo(ret, 1 + uid_i6.Length + timestamp_bytes.Length + key_length_data.Length);
            key_index_bytes.CopyTo(ret, 1 + uid_i6.Length + timestamp_bytes.Length
                                      + key_length_data.Length + key_bytes.Length);
            version_bytes.CopyTo(ret, 1 + uid_i6.Length + timestamp_bytes.Length
                                     + key_length_data.Length + key_bytes.Length 
                                     + key_index_bytes.Length);
            return ret;
        }

        protected override KeyIV GenKeyIV(IDictionary cfg)
        {
            double uid = (double)cfg["uid"];
            string key = cfg["key"] as string;
            int timestamp = (int)(double)cfg["timestamp"];

            //获取前后加密向量
            System.Security.Cryptography.MD5 md5_dec = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] uid_bytes = BitConverter.GetBytes(uid);
            Int64 uid_v = BitConverter.ToInt64(uid_bytes, 0);
            byte[] uid_data = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(uid_v));
            byte[] key_bytes = Encoding.UTF8.GetBytes(key);
            byte[] timestamp_bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(timestamp));

            // The first digest covers uid, timestamp and key; the buffer is then reused for the
            // order key, timestamp, uid, which has the same length and so overwrites every byte.
            byte[] encript_stream = new byte[uid_data.Length + timestamp_bytes.Length + key_bytes.Length];
            uid_data.CopyTo(encript_stream, 0);
            timestamp_bytes.CopyTo(encript_stream, uid_data.Length);
            key_bytes.CopyTo(encript_stream, uid_data.Length + timestamp_bytes.Length);

            byte[] dec_data1 = md5_dec.ComputeHash(encript_stream);
            md5_dec.Clear();
            md5_dec = new System.Security.Cryptography.MD5CryptoServiceProvider();
            key_bytes.CopyTo(encript_stream, 0);
            timestamp_bytes.CopyTo(encript_stream, key_bytes.Length);
            uid_data.CopyTo(encript_stream, key_bytes.Length + timestamp_bytes.Length);
            byte[] dec_data2 = md5_dec.ComputeHash(encript_stream);
            md5_dec.Clear();

            // The two 16-byte digests are handed to KeyIV in that order.
            return new KeyIV(dec_data1, dec_data2);
        }
    }

    /// <summary>
    /// Login handshake: the payload is marker 0 plus a big-endian version, 5 bytes in all, and
    /// GenKeyIV returns null.
    /// </summary>
    public class LoginConnect : ConnectConnect
    {
        protected override byte[] GenConnectionData(IDictionary cfg)
        {
            int version = (int)(double)cfg["version"];

            byte[] version_bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(version));

            byte[] ret = new byte[1 + version_bytes.Length];
            ret[0] = 0;
            version_bytes.CopyTo(ret, 1);

            return ret;
        }

        protected override KeyIV GenKeyIV(IDictionary cfg)
        {
            return null;
        }
    }
}
