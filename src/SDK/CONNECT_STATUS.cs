/*
 * Connection stages numbered 0 to 5, as reported by IConnect.Status.
 */
namespace SDK
{
public enum CONNECT_STATUS
{
    INITED					= 0,
    SOCKET_CONNECTING		= 1,
    LOGIC_CONNECTING		= 2,
    LOGIC_CONNECTED			= 3,
    CONNECT_FAIL			= 4,
    DISCONNECTED			= 5,	
}
}
