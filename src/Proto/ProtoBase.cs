/*
 * Base for outgoing protocol messages: t holds the message type and d the payload dictionary,
 * which is created on first write when null. send asks SDKMain for a session and stores the
 * returned number as seq inside d. Only then does it serialize {t, d} to UTF-8 JSON, so the
 * sequence number travels with the payload. session later finds that session again through seq.
 */
using System;
using System.Collections.Generic;
using SDK;
using UnityEngine;
using LitJson;

namespace Proto
{
    public class ProtoBase
    {
        public string t;
        public Dictionary<object, object> d;

        public double seq
        {
            get
            {
                double ret = 0.0;
                if (d!=null)
                {
                    object temp;
                    d.TryGetValue("seq", out temp);
                    ret = Convert.ToDouble(temp);
                }
                return ret;
            }
            set
            {
                if (d==null)
                {
                    d = new Dictionary<object, object>();
                }

                if (d!=null)
                {
                    d["seq"] = value;
                }
            }
        }

        public void put(object key, object value)
        {
            if (d==null)
            {
                d = new Dictionary<object, object>();
            }

            object temp = null;
            if (!d.ContainsKey("hash"))
            { 
                // put writes into a nested "hash" dictionary inside d, created on first use, not
                // into d itself.
                d.Add("hash", new Dictionary<object, object>());
            }
            d.TryGetValue("hash", out temp);
            var tempDic = temp as Dictionary<object, object>;


            // A key that is already present keeps its first value; later puts of it are ignored.
            if (!tempDic.ContainsKey(key))
            {
                tempDic.Add(key, value);
            }
        }

        /// <summary>
        /// Gives the message the next seq and sends it to the server as the JSON {t, d}.
        /// </summary>
        public void send()
        {
            if (d == null)
            {
                d = new Dictionary<object, object>();
            }
            seq = SDKMain.msInst.CreateSession(d, t);
            Dictionary<string, object> msg = new Dictionary<string, object>();
            msg["t"] = t;
            msg["d"] = d;
            SDKMain.msInst.SendMsg(t, System.Text.Encoding.UTF8.GetBytes(JsonMapper.ToJson(msg)));
        }

        public Dictionary<string, Dictionary<object, object>> session
        {
            get
            {
                return SDKMain.msInst.GetSession(seq);
            }
        }
    }
}
