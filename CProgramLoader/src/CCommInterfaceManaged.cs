/*
 * Wraps a communication object created at run time from a given Type, and exposes its connect,
 * send, abort and status operations as plain methods for a native shell reached through a pointer.
 * BeginSendCommand joins a command byte and a native buffer into one array and starts an
 * asynchronous send. The two async flags report completion and success; a caller polls
 * GetAsyncCallbackStatus, then reads EndConnect or GetErrorMessage. Progress and disconnect events
 * from the wrapped object go to the shell with codes 0 and 1, until StopCallingParentShell clears
 * the pointer.
 */
using System;
using System.ComponentModel;

unsafe public partial class CCommInterfaceManaged
{
	// These fields keep information about asynchronous operations

	protected String m_strErrorMessage;
	/// <summary>
	/// Polled through GetAsyncCallbackStatus; cleared before each send and set true when starting
	/// the send throws.
	/// </summary>
	protected bool m_bAsyncCallback;
	protected bool m_bAsyncValidResponse;
	protected Byte[] m_arrAsyncResponseBuffer;

	/// <summary>
	/// Gets the forwarded events; null after StopCallingParentShell, and both handlers then do
	/// nothing.
	/// </summary>
	protected CCommInterface * m_pParentShell;

	/// <summary>
	/// Set once in the constructor, so IsDialupMode can test it before its cast.
	/// </summary>
	protected bool m_bIsImplementDialup;
    
	protected caltanor.communication.foundation.ICaltanorCommunication m_pManagedCommInt;

	/// <summary>
	/// NewType must implement ICaltanorCommunication; otherwise the 'as' cast yields null and the event
	/// hookup below throws.
	/// </summary>
	public CCommInterfaceManaged(Type NewType, CCommInterface * pParentShell)
	{
		m_bAsyncCallback = false;
		// Starts true; a failed connect or send sets it false, which EndConnect and
		// EndSendCommand then report.
		m_bAsyncValidResponse = true;
		m_pParentShell = pParentShell;

		m_pManagedCommInt = Activator.CreateInstance(NewType) as caltanor.communication.foundation.ICaltanorCommunication;
		Type dialupInterface = typeof(caltanor.communication.foundation.ICaltanorDialup);
		m_bIsImplementDialup = dialupInterface.IsInstanceOfType(m_pManagedCommInt);
		m_arrAsyncResponseBuffer = new Byte[256];
		m_arrAsyncResponseBuffer.Initialize();

		// Both handlers are attached here, so events are forwarded from construction on; each
		// handler checks the shell pointer on every call.
		caltanor.communication.foundation.ProgressEventHandler hgeh=new caltanor.communication.foundation.ProgressEventHandler(OnProgressEvent);
		m_pManagedCommInt.ProgressEvent+=hgeh;
		
		caltanor.communication.foundation.DisconnectedEventHandler deh = new caltanor.communication.foundation.DisconnectedEventHandler(OnDisconnectedEvent);
		m_pManagedCommInt.DisconnectedEvent+=deh;
	}
	//Destructor
	~CCommInterfaceManaged()
	{
	}

	/// <summary>
	/// Disconnects only when connected, so on a closed connection this just opens a new one.
	/// </summary>
	public bool Restart()
	{
		// Close connection, if one was opened before
		if(m_pManagedCommInt.Connected)
			m_pManagedCommInt.Disconnect();

		// Reopen connection
		return OpenConnection();
	}

	public void CloseConnection()
	{
		if(m_pManagedCommInt.Connected)
			m_pManagedCommInt.Disconnect();
	}

	public bool EndConnect()
	{
		return m_bAsyncValidResponse;
	}

	public void BeginSendCommand(uint command, Byte * buffer, 
		int bufferSize, int timeoutExtension, HWND__* hCallerHwnd)
	{
		// Put command in the array to send.  The first byte is the command
		byte[] bytesToSend;
		// One extra slot for the command; for example command 0x112 with bufferSize 3 gives the
		// 4-byte array [0x12, b0, b1, b2], because the cast keeps only the low byte.
		bytesToSend = new byte[bufferSize+1];
		bytesToSend.Initialize();
		bytesToSend[0] = (byte)command;
		
		// With bufferSize 0 only the command byte is sent; otherwise buffer must hold at least
		// bufferSize readable bytes.
		for(int nBufferIndex=0;nBufferIndex<bufferSize;nBufferIndex++)
		{
			bytesToSend[nBufferIndex+1] = *(buffer+nBufferIndex);
		}


		// Send command
		try
		{
			// Reset before starting, so a poll reads 0 until completion is reported.
			m_bAsyncCallback = false;
			// The caller's window handle goes to the wrapped object as the state value, cast to
			// int.
			m_pManagedCommInt.BeginSendCommand(bytesToSend,timeoutExtension, 
				new AsyncCallback(SendCommandCallback), (int)hCallerHwnd);
		}
		catch(Exception ex)
		{
			// A failure to start is marked as done and failed, so a poller stops waiting and can
			// read this message.
			m_strErrorMessage = ex.Message;
			m_bAsyncValidResponse = false;
			m_bAsyncCallback = true;
		}
		
	}
	public int GetAsyncCallbackStatus()
	{
		return m_bAsyncCallback ? 1 : 0;
	}
	public void AbortConnect()
	{
		m_pManagedCommInt.AbortConnect();
	}
	public void AbortSendCommand()
	{
		m_pManagedCommInt.AbortSendCommand();
	}
	public void AbortSendResponse()
	{
		m_pManagedCommInt.AbortSendResponse();
	}
	public String GetState()
	{
		return m_pManagedCommInt.GetState();
	}
	public int GetOptimumPayload()
	{
		return m_pManagedCommInt.OptimumPayload;
	}
	public String GetDisplayName()
	{
		return m_pManagedCommInt.DisplayName;
	}
	public int GetCurrentStationAddress()
	{
		caltanor.communication.foundation.ICaltanorTeleBUS TBus=m_pManagedCommInt as caltanor.communication.foundation.ICaltanorTeleBUS;
		return TBus.CurrentStationAddress;
	}

	public String GetErrorMessage()
	{
		return m_strErrorMessage;

	}
	
    public bool IsDialupMode()
    {
		if(m_bIsImplementDialup)
		{
			caltanor.communication.foundation.ICaltanorDialup Dialup=m_pManagedCommInt as caltanor.communication.foundation.ICaltanorDialup;
			return Dialup.InDialupMode;
		}
		else
			return false;
    }
    public bool IsConnected()
    {
        return m_pManagedCommInt.Connected;
    }

	/// <summary>
	/// Call before the native shell is destroyed; after this, events are dropped instead of passed
	/// to a freed pointer.
	/// </summary>
	public void StopCallingParentShell()
	{
		m_pParentShell = null;
	}


	private void OnProgressEvent(Object sender, 
		caltanor.communication.foundation.ProgressEventArgs e)
	{
		EventArgs ea = (EventArgs)e;
		if(m_pParentShell!=null)
		{
			// Event code 0 means progress; OnDisconnectedEvent uses 1.
			Module.CCommInterface__OnEvent(m_pParentShell, 0, ea);
		}
	}

	private void OnDisconnectedEvent(Object sender, 
		caltanor.communication.foundation.DisconnectedEventArgs e)
	{
		EventArgs ea = (EventArgs)e;
		if(m_pParentShell!=null)
		{
			Module.CCommInterface__OnEvent(m_pParentShell, 1, ea);
		}
	}
}
