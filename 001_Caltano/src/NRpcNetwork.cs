/*
 * A TCP RPC client that a per-frame Update call drives. RequestRpc turns a name and protobuf
 * arguments into a header plus argument buffers and queues them under a lock. Update advances an
 * internal clock, polls the socket, and reads length-prefixed buffers into packets. It then sends
 * at most one queued request at a time, matches each non-push reply to that single in-flight
 * request, and hands names containing '#' to the push callback. A timeout sets a flag that halts
 * Update until RenewRpc or Open clears it. The in-flight request survives disconnects and is
 * written again from its first buffer.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

using com.norbelio.common.proto.client;

//------------------------------------------------------------------------------
// internal class for Rpc
public class NRpcNetwork
{
	/// <summary>
	/// One queued or in-flight call. Before SendRequests frames it, args holds the header followed
	/// by the arguments. After framing, each buffer is preceded by its size prefix and a final end
	/// marker follows.
	/// </summary>
	public class NRpcRequest
	{
		/// <summary>
		/// Absolute deadline on the _totalTime clock, set when dequeued as _totalTime plus
		/// requestTimeout.
		/// </summary>
		public double timeout = 0f;
		public double requestTimeout = 0f;
		public DelegateRPC callback = null;
		
		public NRpcParams args       = new NRpcParams();
		
		/// <summary>
		/// Bit set of EState flags; several can be on at once.
		/// </summary>
		private int m_state = 0;
		public enum EState
		{
			/// <summary>
			/// Header means the header already carries user info; PushType means no reply is
			/// awaited once all bytes are written.
			/// </summary>
			Header = 1,
			PushType = 2
		}
		public NRpcRequest() {}
		public bool IsState(EState state)
		{
			return (m_state & (int)state) != 0;
		}
		public void SetState( EState state )
		{
			m_state |= (int)state;
		}
		public void ClearState( EState state )
		{
			m_state &= ~(int)state;
		}
		/// <summary>
		/// Copies every field. The args list object is shared with the source, not duplicated.
		/// </summary>
		public void Clone(NRpcRequest request)
		{
			args = request.args;
			timeout = request.timeout;
			requestTimeout = request.requestTimeout;
			callback = request.callback;
			m_state = request.m_state;
		}
		/// <summary>
		/// Only valid on framed args, where index 0 is the header's size prefix and index 1 the
		/// header. It rewrites the header with user info, then inserts the new header and its new
		/// size prefix at the front. Inserting the header first and the prefix second restores
		/// prefix-before-header order. Setting Header makes later calls no-ops.
		/// </summary>
		public void CheckHeader( MessageHeaderInfo headInfo )
		{
			if(IsState(NRpcRequest.EState.Header) == false)
			{
				MessageHeaderRequest.Builder newBuilder = MessageHeaderRequest.ParseFrom(args[1]).ToBuilder();
				newBuilder.SetUserInfo(headInfo);
				SetState(NRpcRequest.EState.Header);
				args.RemoveAt(0);
				args.RemoveAt(0);
				byte[] headBuf = newBuilder.Build().ToByteArray();
				args.Insert(0, headBuf);
				args.Insert(0, SizeToVariant32(headBuf));
			}
		}
	}

	/// <summary>
	/// Buffers of the packet currently being received, collected until a zero size prefix ends it.
	/// </summary>
	NRpcParams _receivePacket = new NRpcParams();
	private Queue<NRpcRequest> _requestQueue = new Queue<NRpcRequest>();
	/// <summary>
	/// Tracks the single request being written and the position reached inside its buffers.
	/// </summary>
	NSending m_sending = NSending.CreateInstance();
	
	private MessageHeaderInfo _userHeadInfo = MessageHeaderInfo.DefaultInstance;

	Socket _socket;
	string _host;
	int _port;
	SocketAsyncEventArgs _connectingArgs;
	double _connectRetryTime = 0f;

	/// <summary>
	/// Decoder state for the 7-bit size prefix: value so far, next bit shift, and the body buffer
	/// with its fill position and expected size.
	/// </summary>
	int _receiveHeadSize = 0;
	int _receiveHeadShift = 0;
	byte[] _receiveBuff = null;
	int _receiveBuffPos = 0;
	int _receiveBuffSize = 0;

	enum EState
	{
		SocketClose			= 0x01,
		UpdateUserInfo		= 0x02,
		Stop				= 0x04,
		TimeOut				= 0x08,
	}

	/// <summary>
	/// Starts with SocketClose set, so the first dequeued request gets the user info header added.
	/// </summary>
	int m_state = (int)EState.SocketClose;

	/// <summary>
	/// Clock built from the deltas passed to Update; all deadlines and retry times are compared
	/// against it.
	/// </summary>
	double _totalTime = 0f;

	DelegatePushRPC pushrpc = null;

	class NSending
	{
		private NSending()
		{
			m_sendingRequest = null;
			m_sendingBufferId = 0;
			m_sendingBufferOffset = 0;
		}
		
		public static NSending CreateInstance()
		{
			NSending ins = new NSending();
			return ins;
		}

		public NRpcRequest SendingRequest
		{
			get{ return m_sendingRequest; }
		}

		public int SendingBufferId
		{
			get{ return m_sendingBufferId; }
			set{ m_sendingBufferId = value; }
		}
		
		public int SendingBufferOffset
		{
			get{ return m_sendingBufferOffset; }
			set{ m_sendingBufferOffset = value; }
		}

		public void CheckHeader( MessageHeaderInfo headInfo )
		{
			if(m_sendingRequest != null)
			{
				m_sendingRequest.CheckHeader(headInfo);
			}
		}

		/// <summary>
		/// True once the clock passes the in-flight request's deadline; false when nothing is in
		/// flight.
		/// </summary>
		public bool CheckTimeOut( double totalTime )
		{
			if(m_sendingRequest == null) return false;

			if(m_sendingRequest.timeout < totalTime)
			{
				return true;
			}

			return false;
		}
		/// <summary>
		/// Rewinds to the first buffer so the whole request is written again, keeping it in flight
		/// and its deadline unchanged.
		/// </summary>
		public void ResendToServer( double totalTime )
		{
			NDebug.LogWarning("resend msg to server");
			ResetSending();
		}
		public void InitSending(NRpcRequest request)
		{
			m_sendingRequest = request;
			m_sendingBufferId = m_sendingBufferOffset = 0;
		}
		/// <summary>
		/// Pushes the in-flight deadline forward by a full requestTimeout from now, used when
		/// resuming after a timeout.
		/// </summary>
		public void ReSending( double totalTime )
		{
			if(m_sendingRequest != null)
			{
				m_sendingRequest.timeout = m_sendingRequest.requestTimeout + totalTime;
			}
		}
		
		public void ResetSending()
		{
			m_sendingBufferId = 0;
			m_sendingBufferOffset = 0;
		}
		
		public void ClearSending()
		{
			m_sendingRequest = null;
			ResetSending();
		}
		
		public bool IsSending
		{
			get{
				if(m_sendingRequest != null) return true;
				else return false;
			}
		}
		
		/// <summary>
		/// Reads m_sendingRequest without a null check, so check IsSending first.
		/// </summary>
		public bool Empty
		{
			get{
				if(m_sendingBufferId < m_sendingRequest.args.Count) return false;
				else return true;
			}
		}
		
		public byte[] BufferData
		{
			get{ return m_sendingRequest.args[m_sendingBufferId]; }
		}
		
		public void NextBuffer()
		{
			m_sendingBufferId++;
			m_sendingBufferOffset = 0;
		}
		
		private int m_sendingBufferId;
		private int m_sendingBufferOffset;
		private NRpcRequest m_sendingRequest;
	}
	
	public NRpcNetwork(string host, int port)
	{
		_host = host;
		_port = port;
	}

	public void InitPushCallBack(DelegatePushRPC rpc)
	{
		pushrpc = rpc;
	}

	/// <summary>
	/// Flags that the next request built by RequestRpc must carry this user info in its header.
	/// </summary>
	public void UpdateUserInfo(MessageHeaderInfo userInfo)
	{
		SetState(EState.UpdateUserInfo);
		_userHeadInfo = userInfo;
	}
	
	/*SetState*/
	private bool IsState( EState state )
	{
		return (m_state & (int)state) != 0;
	}
	private void SetState( EState state )
	{
		m_state |= (int)state;
	}
	private void ClearState( EState state )
	{
		m_state &= ~(int)state;
	}
	public void RequestRpc(string name, double request_timeout, DelegateRPC callback, bool ispush_message, params IMessageLite[] args)
	{
		List<byte[]> b_args = new List<byte[]>();
		foreach(IMessageLite build in args)
		{
			b_args.Add(build.ToByteArray());
		}
		
		RequestRpc(name, request_timeout, callback, ispush_message, b_args);
	}

	/// <summary>
	/// Builds the header from name, pending user info and a fresh GUID token, so each request
	/// carries a distinct token. Arguments are copied, or encrypted when NRpcParams.mode is 2 or 4.
	/// The packet is enqueued under the same lock Update holds, so it may be called from another
	/// thread.
	/// </summary>
	public void RequestRpc(string name, double request_timeout, DelegateRPC callback, bool ispush_message, List<byte[]> args)
	{
		MessageHeaderRequest.Builder headRequest = MessageHeaderRequest.CreateBuilder();
		headRequest.SetName(name);
		
		if(IsState(EState.UpdateUserInfo))
		{
			headRequest.SetUserInfo(_userHeadInfo);
			ClearState(EState.UpdateUserInfo);
		}

		headRequest.SetRequestToken(Guid.NewGuid().ToString());

		NRpcRequest packet = new NRpcRequest();
		
		// Marks that the header already has user info, so CheckHeader will not rewrite it after a
		// reconnect.
		if(headRequest.HasUserInfo == true)
		{
			packet.SetState(NRpcRequest.EState.Header);
		}
		packet.requestTimeout 	= request_timeout;
		if(ispush_message)
		{
			packet.SetState(NRpcRequest.EState.PushType);
		}
		packet.callback 		= callback;
		packet.args.Add(headRequest.Build().ToByteArray());
		
		for (int i = 0; i < args.Count; ++i)
		{
			// HeartBeat and FinishPush arguments are always sent as they are, whatever the mode;
			// the header is never encrypted.
			if (name != "HeartBeat" && name != "FinishPush")
			{
				if (NRpcParams.mode == 2 || NRpcParams.mode == 4)
				{
					byte[] encryptedParam = NRpcParams.Encrypt(args[i]);
					packet.args.Add(encryptedParam);
				}
				else{
					packet.args.Add(args[i]);
				}
			}
			else {
				packet.args.Add(args[i]);
			}
		}
		
		lock(this)
		{
			_requestQueue.Enqueue(packet);
		}
	}

	/// <summary>
	/// Tears down the connection but keeps the in-flight request. It rewinds that request to its
	/// first buffer and puts user info into its header, so it is written whole after reconnecting.
	/// UpdateUserInfo is set again so the next new request carries user info too. Partial receive
	/// state is dropped.
	/// </summary>
	public void OnDisconnected()
	{
		SetState(EState.SocketClose);

		m_sending.CheckHeader(_userHeadInfo);

		m_sending.ResetSending();

		_connectingArgs = null;
		// Reconnection is attempted no sooner than half a second of clock time later.
		_connectRetryTime = _totalTime + 0.5f;
		SetState(EState.UpdateUserInfo);


		_receiveBuff = null;
		_receiveBuffPos = 0;
		_receiveHeadShift = 0;
		_receiveHeadSize = 0;

		_receivePacket.Clear();

		try
		{
			if (_socket != null)	_socket.Close();
		}
		catch(Exception e)
		{
			NDebug.LogError("<Net>OnDisconnected Net: Failed to close socket : {0}, {1}", e.Message, e.StackTrace);
		}
		finally
		{
			_socket = null;
		}
		
		NDebug.Log("<Net>Net: connection closed.");

		// Notifies listeners of the close through the push callback with a local name containing
		// '#'.
		ResponsePush("#SocketCloseLocalPush", null);
	}
	
	/// <summary>
	/// Invokes the reply callback with an empty packet in place of null. Exceptions thrown by the
	/// callback are logged and swallowed so they cannot break the network loop.
	/// </summary>
	protected void ResponseCallback(DelegateRPC callback, int error, NRpcParams packet)
	{
		if(packet == null)
		{
			NDebug.LogWarning("<Net>ResponseCallback Net:packet is null");
			packet = new NRpcParams();
		}
		if (callback != null)
		{
			try
			{
				callback(error, packet);
			}
			catch (Exception e)
			{
				NDebug.LogError("<Net>ResponseCallback Net: exception caught in callback: {0}, trace : {1}",  e.Message, e.StackTrace);
			}
		}
	}

	protected void ResponsePush(string name, NRpcParams packet)
	{
		if(packet == null)
		{
			packet = new NRpcParams();
		}
		if (pushrpc != null)
		{
			try
			{
				pushrpc(name, packet);
			}
			catch (Exception e)
			{
				NDebug.LogError("<Net>ResponsePush Net: exception caught in callback: {0}, trace : {1}",  e.Message, e.StackTrace);
			}
		}
	}
	

	/// <summary>
	/// The first buffer is the reply header; it is removed and any remaining buffers are decrypted
	/// when mode is 3 or 4. A parse or decrypt failure gives error -2 with a null packet (replaced
	/// by an empty one in ResponseCallback). The reply then goes to the push callback or completes
	/// the in-flight request.
	/// </summary>
	protected void OnPackedReceived(NRpcParams packet)
	{
		int error = -1;
		MessageHeaderResponse response = null;
		try
		{
			response = MessageHeaderResponse.ParseFrom(packet[0]);
			if(response != null)
			{
				error = response.Error;
				packet.RemoveAt(0);
				//encryption
				if(NRpcParams.mode == 3 ||NRpcParams.mode == 4)
				{
					for (int i = 0; i < packet.Count; ++i)
					{
						packet[i] = NRpcParams.Decrypt(packet[i]);
						if(packet[i] == null)
							throw new Exception("Descrypt error!");
					}
				}
			}
		}
		catch (Exception e)
		{
			packet = null;
			error = -2;
			NDebug.LogError("<Net>Net: exception while paring net header: " + e.Message);
		}
		
		// A '#' in the reply name marks a server push; it does not complete the in-flight request.
		if(response != null && response.Name.Contains("#") == true) // Push
		{
			ResponsePush(response.Name, packet);
		}
		else
		{
			// Error 300 makes the in-flight request be written again from the start, without
			// calling its callback.
			if(error == 300) // resend
			{
				m_sending.ResendToServer(_totalTime);
			}
			else if(m_sending.IsSending == true)
			{
				NRpcRequest request =  m_sending.SendingRequest;
				m_sending.ClearSending();
				ResponseCallback(request.callback, error, packet);
			}
			else
			{
				NDebug.LogError("<Net>OnPackedReceived pack not impl ...");
			}
		}
	}
	
	/// <summary>
	/// Handles every readable byte. Without a body buffer, it reads one byte at a time into the
	/// size prefix. With one, it reads into the body. Each prefix holds the body length plus one,
	/// so 0 can mark the end of a packet.
	/// </summary>
	private void OnDataReceived()
	{
		ClearState(EState.SocketClose);
		byte[] buff = new byte[1];
		
		while (_socket != null && _socket.Available > 0)
		{
			int len = _socket.Available;
			if (_receiveBuff == null)
			{
				if(_socket.Receive(buff,1,SocketFlags.None) != 1) break;
				
				byte value = buff[0];
				// Each byte adds 7 bits, low group first. A set top bit means more bytes follow. A
				// fifth continuation byte pushes the shift to 35 and throws.
				_receiveHeadSize |= ((value & 0x7F) << (_receiveHeadShift & 0x1F));;
				if ((value & 0x80) != 0)
				{
					_receiveHeadShift += 7;
					if (_receiveHeadShift > 32)
					{
						throw new Exception("size greater than 32 bits.");
					}
				}
				else
				{
					// A prefix of 0 ends the packet; the collected buffers are dispatched and the
					// list is cleared for the next packet.
					if (_receiveHeadSize == 0)
					{
						_receiveHeadSize = 0;
						_receiveHeadShift = 0;
						OnPackedReceived(_receivePacket);
						_receivePacket.Clear();
					}
					else 
					{
						// Prefix 1 means an empty body, added straight away as a zero-length
						// buffer.
						int packSize = _receiveHeadSize - 1;
		
						_receiveHeadSize = 0;
						_receiveHeadShift = 0;
						_receiveBuffPos = 0;

						if (packSize > 0)
						{
							_receiveBuffSize = packSize;
							// Only as many bytes as are already available are allocated at first;
							// the buffer grows as more arrive.
							_receiveBuff = new byte[Math.Min(packSize, _socket.Available)];
						}
						else _receivePacket.Add(new byte[0]);
					}
				}
			}
			else
			{
				if (_receiveBuffPos >= _receiveBuff.Length)
				{
					// Doubles, or grows to fit what is available, but never beyond the expected
					// size. Example: size 1000, first 300 bytes read into a 300-byte buffer, then
					// 500 available gives max(600, 800)=800, then 1000.
					int grown = Math.Max(_receiveBuff.Length * 2, _receiveBuffPos + len);
					if (grown > _receiveBuffSize || grown < 0) grown = _receiveBuffSize;
					Array.Resize(ref _receiveBuff, grown);
				}
				int leftlen = _receiveBuff.Length - _receiveBuffPos;
				if(leftlen > len) leftlen = len;
				int result = _socket.Receive(_receiveBuff, _receiveBuffPos, leftlen, SocketFlags.None);
				
				_receiveBuffPos += result;
			
				// The body is complete once the expected size is reached, and it joins the current
				// packet.
				if (_receiveBuffPos >= _receiveBuffSize)
				{
					_receivePacket.Add(_receiveBuff);
					_receiveBuff = null;
				}
			}
		}
	}

	/// <summary>
	/// Returns true only when the socket is connected. A missing socket starts a non-blocking
	/// connect to the first resolved address. Failures wait half a second of clock time before the
	/// next try. While a connect is pending it returns false.
	/// </summary>
	bool CheckConnection()
	{
		// retry later.
		if (_totalTime < _connectRetryTime) return false;

		if (_socket == null)
		{
			try
			{
				string host = _host;
				// An odd GFHost rewrites the host name; each timeout increments it, flipping which
				// name is used next.
				if(NGameConfig.GFHost % 2 != 0)
				{
					host = host.Replace("hczz", "hczz-gf");
					NDebug.LogWarning("<GF>host gf : {0}", host);
				}
				IPAddress[] addresses = Dns.GetHostAddresses(host);
				if (addresses.Length == 0)
				{
					NDebug.LogError("<Net>CheckConnection Rpc : Failed to connect, could not get IP address of server {0}", _host);
					_connectRetryTime = _totalTime + 0.5f;
					return false;
				}
				_connectingArgs = new SocketAsyncEventArgs();
				_connectingArgs.RemoteEndPoint = new IPEndPoint(addresses[0], _port);
				_socket = new Socket(addresses[0].AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				_socket.ConnectAsync(_connectingArgs);
			}
			catch(Exception e)
			{
				NDebug.LogError("<Net>CheckConnection Rpc: Failed to connect to server : {0}", e.Message);
				_connectingArgs = null;
				_connectRetryTime = _totalTime + 0.5f;
				return false;
			}
		}

		if (_socket.Connected)
		{
			if(_connectingArgs != null)
			{
				_connectingArgs = null;
				// Switched to non-blocking on the first check after connecting, so Send and
				// Receive do not stall Update.
				_socket.Blocking = false;
			}
			return true;
		}
		else
		{
			if (_connectingArgs != null) {	// Connecting
				return false;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Encodes data length plus one as a 7-bit size prefix of at most 5 bytes. Example: length 199
	/// gives 200, written as 0xC8 then 0x01, which OnDataReceived decodes back to 200 and size 199.
	/// </summary>
	private static byte[] SizeToVariant32(byte[] data)
	{
		MemoryStream ms = new MemoryStream(5);
		uint value = (uint)data.Length + 1;
		for (; value > 0x7Fu; value >>= 7)
			ms.WriteByte((byte)((value & 0x7F) | 0x80));
		ms.WriteByte((byte)value);
		return ms.ToArray();
	}
	

	/// <summary>
	/// Skipped while stopped or timed out. With nothing in flight, it dequeues one request, frames
	/// it and makes it the in-flight request. It then writes as much as the socket accepts,
	/// resuming partial writes at the saved offset, and checks the deadline.
	/// </summary>
	void SendRequests()
	{
		if(IsState(EState.Stop) == true || IsState(EState.TimeOut) == true)
		{
			return;
		}

		if (!m_sending.IsSending)
		{
			if (_requestQueue.Count == 0)
			{
				return;
			}

			NRpcRequest request = _requestQueue.Dequeue();
			// The deadline starts when the request is dequeued, not when it is queued.
			request.timeout = _totalTime + request.requestTimeout;
			
			NRpcParams byteBufferList = new NRpcParams();
			
			foreach(var b in request.args)
			{
				// add size
				byteBufferList.Add(SizeToVariant32(b));
				// add body
				byteBufferList.Add(b);
			}
			// add end
			byteBufferList.Add(new byte[1]);
			// The framed list holds prefix and body pairs, followed by a single zero byte that the
			// receiver reads as the end-of-packet prefix.
			request.args = byteBufferList;
			m_sending.InitSending(request);

			// No data has arrived since the last disconnect, so the request's header gets the user
			// info added.
			if(IsState(EState.SocketClose))
			{
				m_sending.CheckHeader(_userHeadInfo);
			}
		}
				
		while ( m_sending.IsSending && !m_sending.Empty)
		{
			if (!CheckConnection()) break;

			// Stops writing when the socket cannot take more; the remaining bytes go out on a
			// later Update.
			if (!_socket.Poll(0,SelectMode.SelectWrite)) break;
			
			byte[] buf = m_sending.BufferData;
			if (buf.Length > 0)
			{
				int size = _socket.Send(buf, m_sending.SendingBufferOffset, buf.Length - m_sending.SendingBufferOffset, SocketFlags.None);
				if (size <= 0) break;
				
				m_sending.SendingBufferOffset += size;
			}
			
			// Zero-length buffers are passed over here without sending anything.
			if(m_sending.SendingBufferOffset >= buf.Length)
			{
				m_sending.NextBuffer();
			}
		}

		// A push-type request is done once written, freeing the slot for the next request.
		if(m_sending.IsSending && m_sending.Empty && m_sending.SendingRequest.IsState(NRpcRequest.EState.PushType))
		{
			m_sending.ClearSending();
		}

		// On timeout the caller receives error -4 and the connection is dropped. The TimeOut flag
		// stays set, so Update does nothing until RenewRpc clears it.
		if(m_sending.IsSending && m_sending.CheckTimeOut(_totalTime))
		{
			NGameConfig.GFHost++;
			
			NRpcRequest request =  m_sending.SendingRequest;

			SetState(EState.TimeOut);

			ResponseCallback(request.callback, -4, null);
			OnDisconnected();
		}
	}

	/// <summary>
	/// Call once per frame. All socket work and clock advancement happen here under the lock. Any
	/// exception disconnects instead of propagating.
	/// </summary>
	public void Update(double deltaTime = 0.017)
	{
		if(IsState(EState.Stop) == true || IsState(EState.TimeOut) == true)
		{
			return;
		}

		lock(this)
		{
			// Caps each step at 0.1 so a long pause advances deadlines by little.
			if (deltaTime > 0.1) deltaTime = 0.1;
			_totalTime += deltaTime;
			
			try
			{
				if (_socket != null)
				{
					if (_socket.Poll(0, SelectMode.SelectError))
					{
						if(_connectingArgs != null)
						{
							NDebug.LogError("<Net>Rpc : Failed to connect to server : {0}.",  _connectingArgs.SocketError);
						}
						OnDisconnected();
					}
					else if (_socket.Poll(0, SelectMode.SelectRead))
					{
						// A readable socket with no bytes available means the peer closed the
						// connection.
						if (_socket.Available > 0) OnDataReceived();
						else OnDisconnected();
					}
				}
				
				SendRequests();
			}
			catch (Exception e)
			{
				NDebug.LogError("<Net>Update Rpc: exception caught : {0}", e.Message);
				OnDisconnected();
			}
		}
	}

	public void ClearRequestQueue()
	{
		_requestQueue.Clear();
	}
	
	/// <summary>
	/// Clears Stop and lifts a pending timeout, so Update resumes.
	/// </summary>
	public void Open()
	{
		ClearState(EState.Stop);
		RenewRpc();
	}
	/// <summary>
	/// Disconnects if a socket exists and drops queued and in-flight requests without calling their
	/// callbacks. Passing true also halts Update until Open.
	/// </summary>
	public void Close(bool setStop)
	{
		if(_socket != null)
			OnDisconnected();

		ClearRequestQueue();
		
		if (m_sending != null) {
			m_sending.ClearSending();
		}

		if(setStop) SetState(EState.Stop);
	}
	
	public bool IsConnected()
	{
		if(_socket != null && _socket.Connected)
			return true;
		return false;
	}
	
	/// <summary>
	/// After a timeout, it gives the kept in-flight request a fresh deadline and clears the flag so
	/// Update resumes.
	/// </summary>
	public void RenewRpc()
	{
		if(IsState(EState.TimeOut) == true)
		{
			m_sending.ReSending(_totalTime);
			ClearState(EState.TimeOut);
		}
	}

	/// <summary>
	/// True while a request is in flight or any are still queued.
	/// </summary>
	public bool IsNetSending()
	{
		return m_sending.IsSending || _requestQueue.Count > 0;
	}
}
