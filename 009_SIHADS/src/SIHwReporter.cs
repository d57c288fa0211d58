/*
 * Keeps one shared record of whether the digitizer and down-converter are connected and notifies
 * subscribers when either flag changes. The instance is created once by a static initializer and
 * reached through Instance. Setters raise OnStatusUpdate only when the new value differs, and
 * handlers take no arguments, so they read the getters to see what changed.
 */
#undef TRACE
#undef DEBUG
using System;
using System.Runtime.CompilerServices;

public class SIHwReporter
{
	#region Singleton Object

	private static SIHwReporter m_instance = new SIHwReporter();

	public static SIHwReporter Instance
	{
		get
		{
			return SIHwReporter.m_instance;
		}
	}

	#endregion

    private bool digitizerConnected;
    public void setDigitizerConnected(bool connected)
    {
        // Comparing first keeps repeated reports of the same state from raising extra updates.
        if (connected != digitizerConnected) 
		{
			digitizerConnected = connected;
			raise_OnStatusUpdate();
		}
    }
    public bool getDigitizerConnected() {return digitizerConnected;}

	private bool downconverterConnected;
	public void setDownConverterConnected(bool connected)
    {
		if (connected != downconverterConnected) 
		{
			downconverterConnected = connected;
			raise_OnStatusUpdate();
		}
    }

	public bool getDownConverterConnected() {return downconverterConnected;}

	/************************************************
	 * Event delegate definition for OnStatusUpdate *
	 ************************************************/
	public delegate void __Delegate_OnStatusUpdate();

	/**
	  * Event declaration for OnStatusUpdate.
	  */
	private __Delegate_OnStatusUpdate m_statusUpdateHandlers;
	/// <summary>
	/// Add, remove and raise each lock on this instance, so subscribing from another thread waits
	/// while handlers are running.
	/// </summary>
	public event __Delegate_OnStatusUpdate OnStatusUpdate
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
		m_statusUpdateHandlers = (__Delegate_OnStatusUpdate) System.Delegate.Combine(m_statusUpdateHandlers, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
		m_statusUpdateHandlers = (__Delegate_OnStatusUpdate) System.Delegate.Remove(m_statusUpdateHandlers, value);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	protected void raise_OnStatusUpdate()
	{
		if (m_statusUpdateHandlers != null)
		{
			m_statusUpdateHandlers();
		}
	}

    ///<summary>
    /// the constructor initializes The Singleton Object, which setup all
    /// the internal variables to OFF.
    ///</summary>
    private SIHwReporter() 
    {
        m_statusUpdateHandlers = null;
        downconverterConnected = false;
        digitizerConnected = false;

    }
}
