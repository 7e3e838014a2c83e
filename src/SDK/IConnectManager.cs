/*
 * A manager opens an IConnect from an IDictionary config and closes it; ILogicConnect adds Connect
 * with uri, uid, key and timeout.
 */
using System.Collections;

namespace SDK {

public interface IConnectManager
{
	IConnect Open(IDictionary cfg);
	void	Close(IConnect conn);
	void	Tick();
    void    Shutdown();
    void    Clear();
}

public interface ILogicConnect : IConnect
{
    void        Connect(string uri, double uid, string key, int keyindex, int timestamp, int version, int timeout);
}
}
