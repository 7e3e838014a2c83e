// Stand-in for the AnySDK plug-in (sign-in, billing, share, ads, push, social), written from the game's callers.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Nobody is signed in and nothing is paid: the services never call back by themselves. Each service
// keeps the listener it is given (the object, and the name of the method its callbacks go to); a
// callback is a string message for that method, in the form AnySDKUtil.stringToDictionary reads.
// Deliver(message) is this stand-in's one addition: it hands a callback to the stored listener, as the
// service does when something happens; only a test calls it.
namespace anysdk
{
    public class AnySDKService
    {
        MonoBehaviour m_listener;
        string m_method;

        public void setListener(MonoBehaviour gameObject, string functionName) { m_listener = gameObject; m_method = functionName; }

        public void Deliver(string message)
        {
            if (m_listener != null)
                m_listener.GetType().GetMethod(m_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(m_listener, new object[] { message });
        }
    }

    public class AnySDKUser : AnySDKService
    {
        static readonly AnySDKUser s_instance = new AnySDKUser();

        public static AnySDKUser getInstance() => s_instance;
    }

    public class AnySDKIAP : AnySDKService
    {
        static readonly AnySDKIAP s_instance = new AnySDKIAP();

        public static AnySDKIAP getInstance() => s_instance;
    }

    public class AnySDKShare : AnySDKService
    {
        static readonly AnySDKShare s_instance = new AnySDKShare();

        public static AnySDKShare getInstance() => s_instance;
    }

    public class AnySDKAds : AnySDKService
    {
        static readonly AnySDKAds s_instance = new AnySDKAds();

        public static AnySDKAds getInstance() => s_instance;
    }

    public class AnySDKPush : AnySDKService
    {
        static readonly AnySDKPush s_instance = new AnySDKPush();

        public static AnySDKPush getInstance() => s_instance;
    }

    public class AnySDKSocial : AnySDKService
    {
        static readonly AnySDKSocial s_instance = new AnySDKSocial();

        public static AnySDKSocial getInstance() => s_instance;
    }

    public class AnySDKUtil
    {
        // A callback message "key=value&key2=value2" (values URL-encoded) as a new dictionary; a later
        // repeat of a key wins, a pair without "=" has an empty value, empty text gives an empty dictionary.
        public static Dictionary<string, string> stringToDictionary(string message)
        {
            var dict = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(message)) return dict;
            foreach (string pair in message.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString((eq < 0 ? pair : pair.Substring(0, eq)).Replace('+', ' '));
                dict[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return dict;
        }
    }
}
