namespace SDK {

public enum EConnectState
{
    /// <summary>
    /// The values are positional from 0, so NoState is the default. Reordering the members changes
    /// their meaning.
    /// </summary>
    NoState,			//无状态
    ConnectOk,			//连接成功
    ConnectFailed,		//连接失败
    Connecting,			//正在连接
    Disconnect,			//未连接
}

}
