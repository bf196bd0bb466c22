using System;

unsafe public partial class CCommInterfaceManaged
{
	public bool OpenConnection()
	{
		try
		{
			m_pManagedCommInt.Connect();
		}
		catch(Exception ex)
		{
			m_strErrorMessage = ex.Message;
			return false;
		}
		return true;
	}

	public void BeginConnect()
	{
		try
		{
			// The flag is cleared before the call, not after it. ConnectCallback may run before
			// BeginConnect returns, and clearing afterwards would erase its true.
			m_bAsyncCallback = false;
			m_pManagedCommInt.BeginConnect(new AsyncCallback(ConnectCallback), null);
		}
		catch(Exception ex)
		{
			m_strErrorMessage = ex.Message;
			m_bAsyncValidResponse = false;
			// When the start itself fails, no callback will come, so the flag is raised here to
			// end the caller's wait.
			m_bAsyncCallback = true;
		}
	}

	private void ConnectCallback(IAsyncResult ar)
	{
		try
		{
			m_pManagedCommInt.EndConnect(ar);
			m_bAsyncValidResponse = true;
		}
		catch(Exception ex)
		{
			m_strErrorMessage = ex.Message;
			m_bAsyncValidResponse = false;
		}
		// The flag is raised last, after the outcome and any message are recorded, and on both
		// paths.
		m_bAsyncCallback = true;
	}

	/// <summary>
	/// One synchronous exchange: the frame is the command byte then the buffer, and the answer is
	/// copied out as far as pResponse holds it.
	/// </summary>
	public bool SendModbusCommand(uint command, Byte * buffer, int bufferSize, Byte * pResponse,
		int nResponseSize, int * pActualResponseSize, int nTimeoutExtension)
	{
		// One extra byte for the command in front. The cast below keeps only its low byte.
		byte[] bytesToSend = new byte[bufferSize+1];
		byte[] response;
		bytesToSend[0] = (byte)command;
		if(bufferSize > 0)
		{
			System.Runtime.InteropServices.Marshal.Copy((IntPtr)buffer, bytesToSend, 1, bufferSize);
		}
		try
		{
			m_pManagedCommInt.SendCommand(bytesToSend, nTimeoutExtension, out response);
		}
		catch(Exception ex)
		{
			m_strErrorMessage = ex.Message;
			return false;
		}
		CopyResponse(response, pResponse, nResponseSize, pActualResponseSize);
		return true;
	}

	public void SendCommandCallback(IAsyncResult ar)
	{
		try
		{
			m_pManagedCommInt.EndSendCommand(ar, out m_arrAsyncResponseBuffer);
			m_bAsyncValidResponse = true;
		}
		catch(Exception ex)
		{
			m_strErrorMessage = ex.Message;
			m_bAsyncValidResponse = false;
		}
		m_bAsyncCallback = true;
	}

	public bool EndSendCommand(Byte * pResponse, int nResponseSize, int * pActualResponseSize)
	{
		// The result is meaningful only after SendCommandCallback has run; false means it failed
		// and m_strErrorMessage says why.
		if(!m_bAsyncValidResponse)
		{
			return false;
		}
		CopyResponse(m_arrAsyncResponseBuffer, pResponse, nResponseSize, pActualResponseSize);
		return true;
	}

	private void CopyResponse(byte[] response, Byte * pResponse, int nResponseSize, int * pActualResponseSize)
	{
		// A longer answer is cut without an error: 300 bytes into a 256-byte buffer copies 256 and
		// reports 256.
		int nLength = Math.Min(response.Length, nResponseSize);
		System.Runtime.InteropServices.Marshal.Copy(response, 0, (IntPtr)pResponse, nLength);
		*pActualResponseSize = nLength;
	}

	public bool OpenConfigurationDialog(System.Windows.Forms.IWin32Window owner)
	{
		bool stateChanged;
		m_pManagedCommInt.OpenConfigurationDialog(owner, out stateChanged);
		return stateChanged;
	}

	public int GetMaxPayload()
	{
		return m_pManagedCommInt.MaxPayload;
	}
}
