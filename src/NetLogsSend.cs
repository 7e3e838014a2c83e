/*
 * Sends log text to a log server over UDP. The static fields build one shared client and endpoint
 * from the NetLogsServer preference and port 8082, and SendLog encodes the text as ASCII and
 * starts an asynchronous send.
 */
using UnityEngine;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SDK;

public class NetLogsSend : MonoBehaviour
{
    static NetLogsSend instance;
    public static NetLogsSend Instance
    {
        get
        {
            if (null == instance)
                Debug.LogError("Not instantiate");

            return instance;
        }
    }

    void Awake()
    {
        instance = this;

    }

    private static IPAddress serverIP = IPAddress.Parse(PlayerPrefs.GetString("NetLogsServer", "127.0.0.1"));
    private static int serverPort = 8082;
    private static UdpClient sender = new UdpClient();//创建客户端实例
    private static IPEndPoint groupEP = new IPEndPoint(serverIP, serverPort);//允许客户端向不同的网络端口发送数据
    
    public static void SendLog(string strLog)
    {
        // Encoding.ASCII replaces every non-ASCII character with '?'.
        byte[] sendBytes = Encoding.ASCII.GetBytes(strLog);
        sender.BeginSend(sendBytes, sendBytes.Length, groupEP, null, sender);         
    }
}
