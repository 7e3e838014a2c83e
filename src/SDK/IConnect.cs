/*
 * Connection contract: Send and SendRaw take a byte range, Recv returns one, Status gives
 * CONNECT_STATUS.
 */
namespace SDK {


public interface IConnect
{
    bool	Send(byte[] buf, int offset, int size);
    bool	SendRaw(byte[] buf, int offset, int size);
    bool	Recv(out byte[] buf, out int offset, out int size);

    //新增，以便大厅判断断线
    bool IsConnected();
    void ReConnect();
    CONNECT_STATUS Status { get; } 
    void   Shutdown();
}

}
