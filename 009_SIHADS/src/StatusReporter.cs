/*
 * Keeps one shared snapshot of instrument status (alignment state and requirements, LO unlock,
 * frequency-reference sources and lock states, ADC overload) and tells subscribers when it
 * changes. Setters update their field and call SignalStatusUpdate, which raises the argument-free
 * OnStatusUpdate event under a lock on the instance; handlers read the getters to learn the new
 * state. Most setters raise only when the value actually changes, while SetAligning, ClearAligning
 * and SetCurrentAlignment raise on every call.
 */
#undef TRACE
#undef DEBUG
using System;
using System.Runtime.CompilerServices;
using Agilent.Physics;

	public class StatusReporter
	{
		#region Singleton Object

		private static StatusReporter m_instance = new StatusReporter();

		public static StatusReporter Instance
		{
			get 
			{ 
				return StatusReporter.m_instance;
			}
		}

		#endregion

		/// <summary>
		/// Created once with the singleton, so every user shares the same builder.
		/// </summary>
		public HadsErrorBuilder ConstructionErrorBuilder = new HadsErrorBuilder();

		/// <summary>
		/// Fields start at their defaults (false, null, the zero-valued enum member), so a
		/// change-checked setter first given that same value raises no update.
		/// </summary>
		private bool m_Aligning;
		private bool m_AlignmentRequiredDc;
		private bool m_AlignmentRequiredDigAbs;
		private bool m_AlignmentRequiredDigFlatness;
		private string m_CurrentAlignment;
		private bool m_LOUnlock;
		private FrequencyReferenceType m_TimebaseSource;
		private FrequencyReferenceType m_TimebaseDetected;
		private FrequencyReferenceLockStatus m_FrequencyReferenceStatus;
		private FrequencyReferenceLockStatus m_100MHzRefOscStatus;
		private FrequencyReferenceLockStatus m_4800MHzSecondLOStatus;
		private bool m_ExtFreqRefValid;
		private bool m_AdcOverload;
		
		/// <summary>
		/// Raises an update on every call, even when already aligning; ClearAligning clears
		/// the flag.
		/// </summary>
		public void SetAligning()
		{
			m_Aligning = true;
			SignalStatusUpdate();
		}

		/// <summary>
		/// Also raises on every call, even when the flag is already clear.
		/// </summary>
		public void ClearAligning()
		{
			m_Aligning = false;
			SignalStatusUpdate();
		}

        public bool GetAligning() {return m_Aligning;}
		
		public enum alignStatusType
		{
			dcAlign       = 1,
			digAbsAlign   = 2,
			digFlatnessAlign = 3
		}

		/// <summary>
		/// Raises only when the combined flag from GetAlignmentRequired flips, not when a single
		/// flag does: with nothing required, setting dcAlign raises (false to true), then setting
		/// digAbsAlign does not (still true). A value outside the three members changes nothing and
		/// raises nothing.
		/// </summary>
		public void SetAlignmentRequired(alignStatusType alignment)
		{
			bool old_val = GetAlignmentRequired();
			if (alignment == alignStatusType.dcAlign)
			{
				//force it!
				m_AlignmentRequiredDc = true;
			}
			else if (alignment == alignStatusType.digAbsAlign)
			{
				//force it!
				m_AlignmentRequiredDigAbs = true;
			}
			else if (alignment == alignStatusType.digFlatnessAlign)
			{
				//force it!
				m_AlignmentRequiredDigFlatness = true;
			}

			if (old_val != GetAlignmentRequired())
			{
				SignalStatusUpdate();
			}
		}

		/// <summary>
		/// Mirrors SetAlignmentRequired: with dcAlign and digAbsAlign both required, clearing
		/// dcAlign raises nothing because digAbsAlign keeps the combined flag true; only clearing
		/// the last one raises.
		/// </summary>
		public void ClearAlignmentRequired(alignStatusType alignment)
		{
			bool old_val = GetAlignmentRequired();
			if (alignment ==  alignStatusType.dcAlign)
			{
				m_AlignmentRequiredDc = false;
			}
			else if (alignment ==  alignStatusType.digAbsAlign)
			{
				m_AlignmentRequiredDigAbs = false;
			}
			else if (alignment ==  alignStatusType.digFlatnessAlign)
			{
				m_AlignmentRequiredDigFlatness = false;
			}

			if (old_val  != GetAlignmentRequired())
			{
				SignalStatusUpdate();
			}
		}

		/// <summary>
		/// Reads one alignment's own flag; an unrecognized value returns false.
		/// </summary>
		public bool getInternalAlignmentRequired(alignStatusType alignment)
		{
			bool ret = false;
			
			if(alignment == alignStatusType.dcAlign)
				ret = m_AlignmentRequiredDc;
			else if(alignment == alignStatusType.digAbsAlign)
				ret = m_AlignmentRequiredDigAbs;
			else if(alignment == alignStatusType.digFlatnessAlign)
				ret = m_AlignmentRequiredDigFlatness;
			
			return ret;
		}
        public bool GetAlignmentRequired()
		{
			return (m_AlignmentRequiredDc ||
				    m_AlignmentRequiredDigAbs ||
				    m_AlignmentRequiredDigFlatness);
		}

		/// <summary>
		/// Only a transition raises an update; repeated sets or clears of the same state are
		/// silent.
		/// </summary>
		public void SetLOUnlock()
		{
			if ( !m_LOUnlock)
			{
				m_LOUnlock = true;
				SignalStatusUpdate();
			}
		}

		public void ClearLOUnlock()
		{
			if (m_LOUnlock)
			{
				m_LOUnlock = false;
				SignalStatusUpdate();
			}
		}

		public bool GetLOUnlock()
		{
			return m_LOUnlock;
		}

		/// <summary>
		/// Stores the string as given, null included, and raises even when it equals the stored
		/// one.
		/// </summary>
		public void  SetCurrentAlignment(string routineEnum)
		{
			m_CurrentAlignment = routineEnum;
			SignalStatusUpdate();
		}

		public string GetCurrentAlignment()
		{
			return m_CurrentAlignment;
		}

		/// <summary>
		/// Writes m_TimebaseDetected, the field GetFreqRefSource reads; SetTimebaseState writes the
		/// separate m_TimebaseSource.
		/// </summary>
		public void SetFreqRefSource(FrequencyReferenceType source)
		{
			if (m_TimebaseDetected != source)
			{
				m_TimebaseDetected = source;
				SignalStatusUpdate();
			}
		}

		public FrequencyReferenceType GetFreqRefSource()
		{
			return m_TimebaseDetected;
		}

		public void SetTimebaseState(FrequencyReferenceType source)
		{
			if (m_TimebaseSource != source)
			{
				m_TimebaseSource = source;
				SignalStatusUpdate();
			}
		}

        public FrequencyReferenceType GetTimebaseState()
        {
            return m_TimebaseSource;
        }

		public void SetExtFreqRefValid(bool arg)
		{
			if( m_ExtFreqRefValid != arg )
			{
				m_ExtFreqRefValid = arg;
				SignalStatusUpdate();
			}
		}

        public bool GetExtFreqRefValid() { return m_ExtFreqRefValid; }

		/// <summary>
		/// The three lock statuses are tracked independently, each raising only when its own value
		/// changes.
		/// </summary>
		public void SetFreqRefLockStatus(FrequencyReferenceLockStatus status)
		{
			if (m_FrequencyReferenceStatus != status)
			{
				m_FrequencyReferenceStatus = status;
				SignalStatusUpdate();
			}
		}

		public FrequencyReferenceLockStatus GetFreqRefLockStatus()
		{
			return m_FrequencyReferenceStatus;
		}

		public void Set100MHzFreqRefLockStatus(FrequencyReferenceLockStatus status)
		{
			if (m_100MHzRefOscStatus != status)
			{
				m_100MHzRefOscStatus = status;
				SignalStatusUpdate();
			}
		}

		public FrequencyReferenceLockStatus Get100MHzFreqRefLockStatus()
		{
			return m_100MHzRefOscStatus;
		}

		public void Set4800MHzSecondLOLockStatus(FrequencyReferenceLockStatus status)
		{
			if (m_4800MHzSecondLOStatus != status)
			{
				m_4800MHzSecondLOStatus = status;
				SignalStatusUpdate();
			}
		}

		public FrequencyReferenceLockStatus Get4800MHzSecondLOLockStatus()
		{
			return m_4800MHzSecondLOStatus;
		}

		public void SetAdcOverload()
		{
			if (!m_AdcOverload)
			{
				m_AdcOverload = true;
				SignalStatusUpdate();
			}
		}

		public void ClearAdcOverload()
		{
			if (m_AdcOverload)
			{
				m_AdcOverload = false;
				SignalStatusUpdate();
			}
		}

        public bool GetAdcOverload() {return m_AdcOverload;}

		/************************************************
		 * Event delegate definition for OnStatusUpdate *
		 ************************************************/
		public delegate void __Delegate_OnStatusUpdate();

		/**
		  * Event declaration for OnStatusUpdate.
		  */
		private __Delegate_OnStatusUpdate m_statusUpdateHandlers;
		/// <summary>
		/// Subscribing and unsubscribing take the same lock on this instance that the raise and
		/// SignalStatusUpdate hold, so handlers run with the lock held: they can subscribe on the
		/// same thread, but other threads wait.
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

		/// <summary>
		/// Handlers run synchronously on the calling thread, one after another; if one throws, the
		/// rest do not run and the exception reaches the setter's caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_OnStatusUpdate()
		{
			if (m_statusUpdateHandlers != null)
			{
				m_statusUpdateHandlers();
			}
		}

		/// <summary>
		/// Takes the same lock the synchronized raise uses, so an update cannot interleave with
		/// subscribe or unsubscribe; the lock is released even when a handler throws.
		/// </summary>
		public void SignalStatusUpdate()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				raise_OnStatusUpdate();
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

	}
