using System;
using System.Runtime.InteropServices;
using Agilent.SAPhysics.Utilities;
using Agilent.SAPhysics.IQPairs;
using Agilent.Physics;
using Agilent.SiLogicalHardware;

namespace SIHADS
{
	public partial class HellcatControl : LogicalMeasHW
	{
		public override void shutdown()
		{
			this.close();
		}

        // **CAN MESS UP DEVICE STATE, CALL JUST BEFORE ERROR PEEKING**
        [return:MarshalAs(UnmanagedType.U1)]
		public bool pollAlignAllNeeded()
		{
			// only check every 30 minutes
			bool result = false;
			// The check runs only when more than 30 minutes have passed since the last poll. A
			// default (minimum) timestamp makes the first call poll at once.
			System.TimeSpan timeSpan = DateTime.Now - this.m_dtLastAlignAllPoll;
			if (timeSpan.TotalMinutes > 30)
			{
				result = this.doDumbPollAlignAll();
				// The timestamp is stored only after the driver call returns, so if
				// doDumbPollAlignAll throws, the next call retries instead of waiting another 30
				// minutes.
				DateTime dtNow = DateTime.Now; // save off time snapshot so attempts don't overlap in case of exceptions
				this.m_dtLastAlignAllPoll = dtNow;
			}
			return result;
		}

        // **CAN MESS UP DEVICE STATE, CALL JUST BEFORE ERROR PEEKING**
        [return:MarshalAs(UnmanagedType.U1)]
		public bool pollRefFreqUnlocked([MarshalAs(UnmanagedType.U1)] bool forceNow)
		{
			// only check every 30 seconds
			bool pollNow = forceNow;
			// When forceNow is true the 30 second interval is skipped, and the poll also restarts
			// the interval.
			if (!forceNow)
			{
				System.TimeSpan timeSpan = DateTime.Now - this.m_dtLastFreqUnlockPoll;
				pollNow = timeSpan.TotalSeconds > 30;
			}
			if (pollNow)
			{
				this.m_refFreqUnlockedState = this.checkForExtFreqRefUnlock();
				DateTime dtNow = DateTime.Now; // save off time snapshot so attempts don't overlap in case of exceptions
				this.m_dtLastFreqUnlockPoll = dtNow;
			}
			// Between polls the last reading is returned, so the result can be up to 30 seconds
			// old.
			return this.m_refFreqUnlockedState;
		}

        [return:MarshalAs(UnmanagedType.U1)]
		public bool hasPreselectorBypass()
		{
			return this.m_hasPreseletorBypass; 
		}
		[return:MarshalAs(UnmanagedType.U1)]
		public bool has1DSPreamp()
		{
			return this.m_has1DSPreamp; 
		}
        [return:MarshalAs(UnmanagedType.U1)]
		public bool has110Preamp()
		{
			return this.m_has110Preamp; 
		}

        unsafe private void close()
	    {
	        // An IntPtr of -1 marks that no session is open. Resetting it after the close makes
	        // close safe to call again from both shutdown and the finalizer.
	        if (m_nativeHandle != new IntPtr(-1))
		    {
                Module.N8201ACloseSession(((IntPtr)m_nativeHandle).ToPointer());
                m_nativeHandle = new IntPtr(-1);
            }
	    }

        unsafe private string getExceptionString(int hresult)
	    {
	        string message = FriendlyName;
	        // This one HRESULT gets a " Timed out" suffix, and every other code gets " Error". The
	        // message always starts with FriendlyName.
	        if (hresult == -2147221483)
	        {
	            message += " Timed out";
	        }
	        else
	        {
	            message += " Error";
        	}
	        return message;
	    }

        private nint m_nativeHandle;
        private DateTime m_dtLastAlignAllPoll;
        private DateTime m_dtLastFreqUnlockPoll;
        private bool m_refFreqUnlockedState;
        private bool m_hasPreseletorBypass;
        private bool m_has1DSPreamp;
        private bool m_has110Preamp;
		/// <summary>
		/// The finalizer closes the native session if shutdown was never called.
		/// </summary>
		~HellcatControl()
		{
			close();
		}


	}

}
