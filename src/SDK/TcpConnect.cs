/*
 * Frames messages over TCP as a 4-byte big-endian length plus an AES-encrypted body, buffering
 * each direction in a byte ring buffer. Send encrypts into mSendBuff, and SendTick, which Recv and
 * IsConnected also call, starts an asynchronous send that OnSend repeats until the buffer drains.
 * Once Connect succeeds, OnConnect starts a receive loop that writes socket bytes into mRecvBuff.
 * Recv then takes one complete frame per call. Both buffers and the connection state are shared
 * between the caller's thread and socket callback threads.
 */
using System;
using UnityEngine;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Security.Cryptography;

namespace SDK
{
	/// <summary>
	/// Converts a message length to and from a 4-byte big-endian header; for example, 300 becomes
	/// the bytes 00 00 01 2C.
	/// </summary>
	public class MsgHeadSerializer
	{
		public const int msHeadBytes = 4;

		private static int BytesToInt32(byte[] InBytes, int InBeginIdx)
		{
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(InBytes, InBeginIdx));
		}
		private static void Int32ToBytes(int In, byte[] Out, int InBeginIdx)
		{
			// NetworkToHostOrder is a byte swap on little-endian hosts and does nothing on
			// big-endian ones, so it converts host order to network order too.
			byte[] TempBytes = BitConverter.GetBytes(IPAddress.NetworkToHostOrder(In));
			for (int i = 0; i < msHeadBytes; i++)
			{
                Out[InBeginIdx+i] = TempBytes[i];
			}
		}

		//反序列化
		public static void UnSerialize(byte[] InBuff, int InBeginIdx, ref int OutMsgSize)
		{
			OutMsgSize = BytesToInt32(InBuff, InBeginIdx);
		}
		
		//序列化
		public static byte[] Serialize(int InMsgSize)
		{
			byte[] TempBuff = new byte[msHeadBytes];
			Int32ToBytes(InMsgSize, TempBuff, 0);
			return TempBuff;
		}
	}
	
	//环形Buffer
	public class RingBuffer
	{
		/// <summary>
		/// Both counters only grow until ClearDatas resets them. The array index is a counter
		/// modulo mBuffBytes, and the bytes held are their difference. With 8 bytes, write 10 and
		/// read 7 mean 3 bytes held, the next write at index 2 and the next read at index 7.
		/// </summary>
		private volatile int mReadBytes;
		private volatile int mWriteBytes;
		private volatile byte[] mBuff;
		private int mBuffBytes;

		public RingBuffer(int InBuffBytes)
		{
			mBuff = new byte[InBuffBytes];
			mReadBytes = 0;
			mWriteBytes = 0;
			mBuffBytes = InBuffBytes;
		}
		
		public void ClearDatas()
		{
			mReadBytes = 0;
			mWriteBytes = 0;
		}

		public bool HasDatas(int InBytes)
		{
			return mWriteBytes - mReadBytes >= InBytes;
		}
		
		public bool HasData()
		{
			return mWriteBytes - mReadBytes > 0;
		}

		//等待可写空间
		public byte[] WaitGetFreeMem(ref int OutBytes, ref int OutIdx)
		{
			// Sleeps in 30 ms steps until the reader frees space, so a full buffer blocks the
			// calling thread.
			while (mWriteBytes - mReadBytes >= mBuff.Length)
			{
				Thread.Sleep(30);
			}
			
			int WriteIdx = mWriteBytes % mBuffBytes;
			int ReadIdx = mReadBytes % mBuffBytes;
			
			// Gives one contiguous free span: write index 2 and read index 7 give 5 bytes at index
			// 2, while an empty buffer gives the span up to the array end. The counters are not
			// advanced; the caller commits with WriteMove.
			if (WriteIdx >= ReadIdx)
			{
				OutBytes = mBuffBytes - WriteIdx;
				OutIdx = WriteIdx;
			}
			else if (ReadIdx > WriteIdx)
			{
				OutBytes = ReadIdx - WriteIdx;
				OutIdx = WriteIdx;
			}
			return mBuff;
		}

		//写数据
		public void WriteDatas(byte[] Indata)
		{
			WriteDatas(Indata, 0, Indata.Length);
		}

		public void WriteDatas(byte[] Indata, int Inoffset, int Insize)
		{
			int InDataWriteBytes = Insize;
            int TempWriteBytes = 0;
            int TempWriteIdx = 0;
            while (InDataWriteBytes > 0)
            {
				byte[] TempOutMem = WaitGetFreeMem(ref TempWriteBytes, ref TempWriteIdx);
				int RealWriteBytes = Math.Min(TempWriteBytes, InDataWriteBytes);
                // The source position is Inoffset plus the bytes already copied, so Insize 10 with
                // 4 bytes left reads from Inoffset + 6.
                Array.Copy(Indata, Inoffset + Insize - InDataWriteBytes, TempOutMem, TempWriteIdx, RealWriteBytes);
                mWriteBytes += RealWriteBytes;
                InDataWriteBytes -= RealWriteBytes;
            }
		}

		//读数据（没考虑消息边界）
		public bool GetDatas(ref int OutBytes, ref byte[] Out, ref int OutIdx)
		{
			if (mWriteBytes <= mReadBytes)
			{
				return false;
			}

			int WriteIdx = mWriteBytes % mBuffBytes;
			int ReadIdx = mReadBytes % mBuffBytes;

			if (WriteIdx > ReadIdx)
			{
				OutBytes = WriteIdx - ReadIdx;
				OutIdx = ReadIdx;
			}
			else if (ReadIdx >= WriteIdx)
			{
				// Equal indices with data present mean a full buffer, so the span runs to the
				// array end and the wrapped bytes come on a later call.
				OutBytes = mBuffBytes - ReadIdx;
				OutIdx = ReadIdx;
			}
			Out = mBuff;

			return true;
		}

		//读定长数据
		public bool GetSizeDatas(int InBytes, ref byte[] Out, ref int OutIdx)
		{
			// Returns InBytes without consuming them. This is a view into mBuff when they lie
			// contiguous, or a new array when they wrap. A view holds its bytes only until
			// ReadMove lets the writer reuse that space.
			if (!HasDatas(InBytes))
			{
				return false;
			}

			int WriteIdx = mWriteBytes % mBuffBytes;
			int ReadIdx = mReadBytes % mBuffBytes;

			//是否跨buff
			if (WriteIdx > ReadIdx)
			{
				Out = mBuff;
				OutIdx = ReadIdx;
			}
			else if (ReadIdx >= WriteIdx)
			{
				//没有跨buff
				if (mBuffBytes - ReadIdx >= InBytes)
				{
					Out = mBuff;
					OutIdx = ReadIdx;
				}
				else//跨buff
				{
					// With 8 bytes, read index 6 and InBytes 4, this copies 2 bytes from the end
					// and 2 from the start.
					Out = new byte[InBytes];
					OutIdx = 0;
					int TempLeftBytes = mBuffBytes - ReadIdx;
					int TempRightBytes = InBytes - TempLeftBytes;
					Array.Copy(mBuff, ReadIdx, Out, 0, TempLeftBytes);
					Array.Copy(mBuff, 0, Out, TempLeftBytes, TempRightBytes);
				}
			}

			return true;
		}

		public void WriteMove(int InBytes)
		{
			mWriteBytes += InBytes;
		}

		public void ReadMove(int InBytes)
		{
			mReadBytes += InBytes;
		}
	}
	
	public class TcpConnect : IConnect {
	
		public Socket mSock;
		public RingBuffer mSendBuff;
		public RingBuffer mRecvBuff;
		public EConnectState mPreConnectState;
		public volatile EConnectState mConnectState;
		/// <summary>
		/// True while a BeginSend chain runs; SendTick starts none while it is set, and OnSend
		/// clears it once the buffer empties or a send fails.
		/// </summary>
		private volatile bool mbInSend;
		private string mIp;
		private int mPort;

		public bool mbInReconnect;
		public bool mbReconnect;

		#region 加密解密处理
		private ICryptoTransform mEncryptor;
		private ICryptoTransform mDecryptor;
		private bool mEncryption;
		#endregion

		public TcpConnect(string InIp, int InPort)
		{
			mbInSend = false;
			// The send buffer holds 262144 bytes and the receive buffer 524288; a full one blocks
			// writers in WaitGetFreeMem.
			mSendBuff = new RingBuffer(64 * 4096);
			mRecvBuff = new RingBuffer(128 * 4096);
			this.mIp = InIp;
			this.mPort = InPort;

			Debug.Log("---------------------------------TcpConnect--------------"+InIp+"---"+InPort);

			InitCipher ( new byte[16],
				new byte[16]);
			
		}
		#region 加密解密处理
		/// <summary>
		/// Sets up AES-128 in CBC mode with PKCS7 padding, replacing the transforms that Send and
		/// Recv use. Key and IV must be 16 bytes each and must match the peer's. Each frame goes
		/// through TransformFinalBlock separately.
		/// </summary>
		public void InitCipher ( byte[] key , byte[] iv )
		{
			//前端已经统一设置为基础开启加密模式
			mEncryption = true;

			RijndaelManaged _RijndaelCipher = new RijndaelManaged();
			_RijndaelCipher.Mode = System.Security.Cryptography.CipherMode.CBC;
			_RijndaelCipher.Padding = PaddingMode.PKCS7;
			
			_RijndaelCipher.KeySize = 128;
			_RijndaelCipher.BlockSize = 128;
			
			_RijndaelCipher.Key = key;
			_RijndaelCipher.IV = iv;
			mEncryptor = _RijndaelCipher.CreateEncryptor( );
			mDecryptor = _RijndaelCipher.CreateDecryptor();
		}
		#endregion

        public bool Send(byte[] buf,int offset,int size)
        {
			#region 加密解密
			if ( !mEncryption ) 
			{
				byte[] TempHeadBytes = MsgHeadSerializer.Serialize(size);
				mSendBuff.WriteDatas(TempHeadBytes);
				mSendBuff.WriteDatas(buf, offset, size);
			}
			else
			{
				// PKCS7 pads to whole 16-byte blocks, so a 20-byte message becomes 32 bytes and
				// its header carries 32.
				byte[] enbyte = mEncryptor.TransformFinalBlock ( buf , offset , size );
				byte[] TempHeadBytes = MsgHeadSerializer.Serialize(enbyte.Length);
				mSendBuff.WriteDatas(TempHeadBytes);
				mSendBuff.WriteDatas(enbyte, 0, enbyte.Length);
			}
			#endregion
            // Starts sending at once if connected and no send is running; otherwise the bytes wait
            // for a later tick or the running OnSend chain.
            SendTick();
            return true;
        }

		//发送原始数据
		public bool SendRaw(byte[] buf,int offset,int size)
		{
			mSendBuff.WriteDatas(buf, offset, size);
			SendTick();
			return true;
		}

        #region 加密解密
        public bool Recv(out byte[] buf,out int offset,out int size)
        {
            SendTick();
            byte[] TempOutMem = null;
            byte[] TempMsgBuff = null;
            int TempOutMemIdx = 0;
            int TempTotalBuffLong = 0;
            int TempMsgIdx = 0;

            //先把消息大小读出来
            if (mRecvBuff.GetSizeDatas(MsgHeadSerializer.msHeadBytes,ref TempOutMem,ref TempOutMemIdx))
            {
                // The header is only peeked at here. If the whole frame is not yet buffered,
                // nothing is consumed and the next call reads it again; a header of 32 needs 36
                // buffered bytes.
                MsgHeadSerializer.UnSerialize(TempOutMem, TempOutMemIdx, ref TempTotalBuffLong);
                //再看缓存有没有，没有就等下次OnTick
                if (mRecvBuff.HasDatas(MsgHeadSerializer.msHeadBytes+TempTotalBuffLong))
				{
                    //读取数据，可能有粘包(可能内层包含，也可能多个头)
                    mRecvBuff.GetSizeDatas(MsgHeadSerializer.msHeadBytes+TempTotalBuffLong, ref TempMsgBuff, ref TempMsgIdx);
					TempMsgIdx += MsgHeadSerializer.msHeadBytes;
					if( mEncryption )
					{	
						// Decryption yields a new array, so the result does not depend on the ring
						// buffer space that ReadMove releases below.
						byte[] MessageBytes = mDecryptor.TransformFinalBlock ( TempMsgBuff , TempMsgIdx , TempTotalBuffLong );
						buf = MessageBytes;
						offset = 0;
						size = MessageBytes.Length;
					}
					else{
						buf = TempMsgBuff;
						offset = TempMsgIdx;
						size = TempTotalBuffLong;
					}
                    mRecvBuff.ReadMove(TempTotalBuffLong + MsgHeadSerializer.msHeadBytes);
                    return true;
                }
            }
            buf = null;
            offset = 0;
            size = 0;
            return false;
        }
        #endregion

		public bool IsConnected()
		{
			SendTick();		
			return mConnectState == EConnectState.ConnectOk;
		}
		/// <summary>
		/// Resets the reconnect flags and starts an asynchronous connect; the state stays
		/// Connecting until OnConnect sets ConnectOk or ConnectFailed. mIp must be a literal IPv4
		/// address, since IPAddress.Parse takes no host names; a parse error sets ConnectFailed.
		/// </summary>
		public void Connect()
		{
			mbInReconnect = false;
			mbReconnect = false;
			mConnectState = EConnectState.Connecting;
			mSock = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
			try
			{
				mSock.BeginConnect(new IPEndPoint(IPAddress.Parse(mIp),mPort),OnConnect,this);
			}
			catch (Exception e)
			{
				Lua.printstr(e.ToString());
				mConnectState = EConnectState.ConnectFailed;
			}
			
		}
		
		public void ReConnect()
		{
			throw new NotSupportedException();
		}

		//消息发送
		public void SendTick()
		{
			if (mConnectState != EConnectState.ConnectOk || mSock == null)
			{
				return;
			}
			if (!mSock.Connected)
			{
				mConnectState = EConnectState.Disconnect;
			}
			if (mbInSend)
			{
				return;
			}
			byte[] TempOutMem = null;
			int TempOutBytes = 0;
			int TempOutIdx = 0;
			if (mSendBuff.GetDatas(ref TempOutBytes, ref TempOutMem, ref TempOutIdx))
			{
				mbInSend = true;
				try
				{
					// Sends only the contiguous span that GetDatas returned; OnSend continues with
					// whatever remains, including the bytes after the wrap.
					mSock.BeginSend(TempOutMem, TempOutIdx, TempOutBytes, SocketFlags.None, OnSend, this);
				}
				catch (Exception e)
				{
					if (mConnectState == EConnectState.ConnectOk)
					{
						mConnectState = EConnectState.Disconnect;
					}
					Lua.printstr(e.ToString());
					mbInSend = false;
				}
			}
		}
		
		/// <summary>
		/// Shuts down both directions only when connected, then closes the socket. mSock ends up
		/// null on every path, which makes a later OnRecv callback return early.
		/// </summary>
		public void Shutdown()
		{
			if (mSock != null)
			{
				if (mConnectState == EConnectState.ConnectOk)
				{
					try
					{
						mSock.Shutdown(SocketShutdown.Both);
					}
					catch (Exception e)
					{
						Lua.printstr(e.ToString());
						mSock = null;
						return;
					}
				}
				try
				{
					mSock.Close();
				} 
				catch (Exception e)
				{
					Lua.printstr(e.ToString());
					mSock = null;
					return;
				}
				mSock = null;
			}
		}
		
		private bool IsDisconnect(SocketError InError)
		{
			if (InError == SocketError.Success || InError == SocketError.WouldBlock || InError == SocketError.IOPending)
			{
				return false;
			}
			return true;
		}

		//接收和发送使用
		private static void OnSend(IAsyncResult InAR)
		{
			TcpConnect TempSession = InAR.AsyncState as TcpConnect;
			int TempSendBytes = 0;
			try
			{
				SocketError TempRet;
				TempSendBytes = TempSession.mSock.EndSend(InAR, out TempRet);
				if (TempSession.IsDisconnect(TempRet))
				{
					TempSession.mConnectState = EConnectState.Disconnect;
					return;
				}
			}
			catch (Exception e)
			{
				if (TempSession.mConnectState == EConnectState.ConnectOk)
				{
					TempSession.mConnectState = EConnectState.Disconnect;
				}
				Lua.printstr(e.ToString());
				TempSession.mbInSend = false;
				return ;
			}

			// ReadMove frees only the bytes actually sent, so after a partial send the next
			// GetDatas returns the rest and the chain repeats until the buffer is empty.
			if (TempSendBytes > 0)
			{
				TempSession.mSendBuff.ReadMove(TempSendBytes);
			}
			else if(TempSendBytes <= 0)
			{
				Lua.printstr("OnSend data error,send:=  " + TempSendBytes);
			}
			byte[] TempOutMem = null;
			int TempOutBytes = 0;
			int TempOutIdx = 0;
			if (TempSession.mSendBuff.GetDatas(ref TempOutBytes, ref TempOutMem, ref TempOutIdx))
			{
				try
				{
					TempSession.mSock.BeginSend(TempOutMem, TempOutIdx, TempOutBytes, SocketFlags.None, OnSend, TempSession);
				}
				catch (Exception e)
				{
					Lua.printstr(e.ToString());
					TempSession.mConnectState = EConnectState.Disconnect;
					TempSession.mbInSend = false;
				}
			}
			else
			{
				TempSession.mbInSend = false;
			}
		}

		//接收和发送使用
		public void BeginRecv()
		{
			try
			{
				int TempWriteBytes = 0;
				int TempWriteIdx = 0;
				// Receives straight into free ring buffer space, and OnRecv commits the bytes with
				// WriteMove. A full buffer blocks the calling thread here until Recv frees space.
				byte[] TempOutMem = mRecvBuff.WaitGetFreeMem(ref TempWriteBytes, ref TempWriteIdx);
				mSock.BeginReceive(TempOutMem, TempWriteIdx, TempWriteBytes, SocketFlags.None, OnRecv, this);

				if (!mSock.Connected)
				{
					mConnectState = EConnectState.Disconnect;
				}
			}
			catch (Exception e)
			{
				Lua.printstr(e.ToString());
			}

		}

		//接收和发送使用
		private static void OnRecv(IAsyncResult InAR)
		{

			TcpConnect TempSession = InAR.AsyncState as TcpConnect;
			if (TempSession.mSock == null)
			{
				return;
			}
			int TempRecvBytes = 0;
			try
			{
				SocketError TempRet;
				TempRecvBytes = TempSession.mSock.EndReceive(InAR, out TempRet);
				if (TempSession.IsDisconnect(TempRet))
				{
					TempSession.mConnectState = EConnectState.Disconnect;
					return;
				}
			}
			catch (Exception e)
			{
				TempSession.mConnectState = EConnectState.Disconnect;
				Lua.printstr(e.ToString());
				return ;
			}
			if (!TempSession.mSock.Connected)
			{
				TempSession.mConnectState = EConnectState.Disconnect;
			}

			if (TempRecvBytes > 0)
			{
				//放到消息队列
				TempSession.mRecvBuff.WriteMove(TempRecvBytes);

				//收下一条
				int TempWriteBytes = 0;
				int TempWriteIdx = 0;
				// Blocks this callback thread while the receive buffer is full, so no further
				// receive is posted until Recv consumes frames.
				byte[] TempOutMem = TempSession.mRecvBuff.WaitGetFreeMem(ref TempWriteBytes, ref TempWriteIdx);
				try
				{
					TempSession.mSock.BeginReceive(TempOutMem, TempWriteIdx, TempWriteBytes, SocketFlags.None, OnRecv, TempSession);
				}
				catch (Exception e)
				{
					Lua.printstr(e.ToString());
					TempSession.mConnectState = EConnectState.Disconnect;
				}
			}
			else if (TempRecvBytes <= 0)
			{
				// Zero bytes means the peer closed the connection, and the receive loop stops
				// here.
				Lua.printstr("OnRecv data error,recv:=  " + TempRecvBytes);
				TempSession.mConnectState = EConnectState.Disconnect;
			}
		}

		private static void OnConnect(IAsyncResult InAR)
		{
			TcpConnect TempSession = InAR.AsyncState as TcpConnect;
			try
			{
				TempSession.mSock.EndConnect(InAR);
			}
			catch (Exception e)
			{
				Lua.printstr(e.ToString());
				TempSession.mConnectState = EConnectState.ConnectFailed;
				return;
			}
			// The state becomes ConnectOk before receiving starts, so SendTick can begin sending
			// queued data.
			TempSession.mConnectState = EConnectState.ConnectOk;
			
			//socket成功后再开始recv，避免socket close后异步操作的错误
			TempSession.BeginRecv();
		}

		public CONNECT_STATUS Status
		{
			get
			{
				// Only ConnectFailed maps to CONNECT_FAIL; every other state, ConnectOk included,
				// reports SOCKET_CONNECTING.
				if(mConnectState==EConnectState.ConnectFailed)
					return CONNECT_STATUS.CONNECT_FAIL;

				return CONNECT_STATUS.SOCKET_CONNECTING;
			}
		}
	}
}
