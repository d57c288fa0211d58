/*
 * Gives blocking access to hardware latches through one remote latch request. Each public
 * operation clears the shared request, fills in one list or table, calls Process, and then waits
 * on an auto-reset event that the completion handler signals. The handler copies the result for
 * the latch named in m_LatchName into m_Value or m_Locked. It also gathers result information or
 * exception text into m_ExceptionString, which CheckForErrors turns into an exception after the
 * wait. The request, latch name and result fields are shared, so calls on one instance must not
 * overlap.
 */
using System;
using System.Collections;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;

using Agilent.Physics;

namespace Agilent.SAPhysics.LatchAccess
{
	public class LatchAccess
	{
		/// <summary>
		/// Starts unsignalled; completed sets it once per finished request, which releases one
		/// waiting call.
		/// </summary>
		private AutoResetEvent m_autoreset = new AutoResetEvent(false);

		private PhysicsRequestFactory m_requestFactory;
		private LatchAccessRequest m_LatchAccessRequest;
		/// <summary>
		/// Latch value returned by ReadValue; it is set to ulong.MaxValue when the result holds no
		/// values.
		/// </summary>
		private ulong m_Value;
		/// <summary>
		/// Name of the latch the current call is about; completed uses it as the key into both
		/// result tables.
		/// </summary>
		private string m_LatchName;
		/// <summary>
		/// Text gathered by completed; any non-empty text makes CheckForErrors throw.
		/// </summary>
		private string m_ExceptionString;
		private bool m_Locked;

		public LatchAccess(string host)
		{
			if(host == null)
				host = "localhost";

			// A TCP channel is registered only when the process has none yet. Port 0 lets the
			// system choose a free port, and the Full type filter level lets the binary server
			// formatter deserialize types beyond the low level.
			if(ChannelServices.RegisteredChannels.Length == 0)
			{	
				ListDictionary configurationProperties = new ListDictionary();
				configurationProperties["port"] = 0;
				configurationProperties["typeFilterLevel"] = "Full";
				// The formatter takes only its own settings; "port" belongs to the channel.
				ListDictionary providerProperties = new ListDictionary();
				providerProperties["typeFilterLevel"] = "Full";

				TcpChannel channel = new TcpChannel(configurationProperties,
					new BinaryClientFormatterSinkProvider(),
					new BinaryServerFormatterSinkProvider(providerProperties, null));

				ChannelServices.RegisterChannel(channel);   
			}
			m_requestFactory = new PhysicsRequestFactory(host);
			m_LatchAccessRequest = (LatchAccessRequest)m_requestFactory.ConstructRequest("LatchAccess");
			// The handler is subscribed through the shim rather than directly; completed then runs
			// for each processed request.
			m_LatchAccessRequest.Complete += EventShim.Create(new CompleteEventHandler(completed));
		}

		private void CheckForErrors()
		{
			// Any ResultInformation entry at all makes this throw, because completed writes every
			// entry into the same text.
			if(m_ExceptionString != String.Empty)
				throw new Exception(m_ExceptionString);
		}

		/// <summary>
		/// Runs when a request finishes. It appends each ResultInformation entry on its own line,
		/// then, if a latch name is set, looks that latch up in Values and LockStates. Exceptions
		/// raised inside, such as a failed cast, are added to the text rather than escaping. The
		/// finally block always stores the text and sets the event, so a failure inside the handler
		/// cannot leave the caller waiting.
		/// </summary>
		public void completed(object sender, Object latchAccessOutputs)
		{
			StringBuilder exceptionStrBuild = new StringBuilder();
			try
			{
				for(int i = 0; i < ((CompleteEventArgs)latchAccessOutputs).ResultInformation.Length;  i++)
				{
					exceptionStrBuild.Append(((CompleteEventArgs)latchAccessOutputs).ResultInformation[i].ToString());
					exceptionStrBuild.Append(Environment.NewLine);
				}

				if(m_LatchName != String.Empty)
				{
					// An empty table gives ulong.MaxValue. A non-empty table without the key
					// returns null, whose unboxing throws and lands in the catch.
					if(((CompleteEventArgs)latchAccessOutputs).Values.Count != 0)
						m_Value = (ulong)((CompleteEventArgs)latchAccessOutputs).Values[m_LatchName];
					else
						m_Value = ulong.MaxValue;
				
					// An empty lock-state table reads as unlocked.
					if(((CompleteEventArgs)latchAccessOutputs).LockStates.Count != 0)
						m_Locked = (bool)((CompleteEventArgs)latchAccessOutputs).LockStates[m_LatchName];
					else
						m_Locked = false;
				}
			}
			catch(Exception ex)
			{
				exceptionStrBuild.Append(ex.Message);
			}
			finally
			{
				m_ExceptionString = exceptionStrBuild.ToString();
				m_autoreset.Set();
			}
		}

		/// <summary>
		/// Example: ReadValue("X") puts "X" alone in ReadValueArrayList, blocks until completed has
		/// run, and returns the Values entry for "X", or ulong.MaxValue if the result had no
		/// values.
		/// </summary>
		public ulong ReadValue(string latchname)
		{
			m_LatchAccessRequest.Clear();
			ArrayList readvalues = new ArrayList();
			readvalues.Add(latchname);
			m_LatchName = latchname;
			m_LatchAccessRequest.ReadValueArrayList = readvalues;
			m_LatchAccessRequest.Process();
			// Waits with no timeout; the call returns only after completed sets the event.
			m_autoreset.WaitOne();
			CheckForErrors();
			return m_Value;
		}

		/// <summary>
		/// Sends a one-entry set table. Nothing is returned, but errors reported in the result
		/// still surface through CheckForErrors.
		/// </summary>
		public void WriteValue(string latchname, ulong val)
		{
			m_LatchAccessRequest.Clear();
			m_LatchName = latchname;
			Hashtable vals = new Hashtable();
			vals.Add(latchname, val);
			m_LatchAccessRequest.SetValueTable = vals;
			m_LatchAccessRequest.Process();
			m_autoreset.WaitOne();
			CheckForErrors();
		}

		/// <summary>
		/// Same pattern as ReadValue, but asks for the lock state and returns m_Locked.
		/// </summary>
		public bool ReadLockState(string latchname)
		{
			m_LatchAccessRequest.Clear();
			ArrayList readvalues = new ArrayList();
			readvalues.Add(latchname);
			m_LatchName = latchname;
			m_LatchAccessRequest.ReadLockStateArrayList = readvalues;
			m_LatchAccessRequest.Process();
			m_autoreset.WaitOne();
			CheckForErrors();
			return m_Locked;
		}

		/// <summary>
		/// Sends a one-entry lock-state table and throws if the result carries any information
		/// text.
		/// </summary>
		public void WriteLockState(string latchname, bool val)
		{
			m_LatchAccessRequest.Clear();
			m_LatchName = latchname;
			Hashtable vals = new Hashtable();
			vals.Add(latchname, val);
			m_LatchAccessRequest.SetLockStateTable = vals;
			m_LatchAccessRequest.Process();
			m_autoreset.WaitOne();
			CheckForErrors();
		}

		/// <summary>
		/// Loads latch settings from a text file of name,value lines with hexadecimal values and
		/// sends them all in one request. SetValuePriority holds the names in file order. Lines
		/// that do not match the pattern are skipped. A repeated name, or a value that is not
		/// hexadecimal or exceeds 64 bits, throws before anything is sent.
		/// </summary>
		public void ReadFile(string filename)
		{
			Hashtable latchandvals = new Hashtable();
			ArrayList priority = new ArrayList();

			if(!File.Exists(filename))
				throw new Exception(String.Format("{0} does not exist", filename));

			StreamReader sr = File.OpenText(filename);
			try
			{
				string input;
				while((input=sr.ReadLine()) != null)
				{
					// The name may hold word characters, spaces and slashes, and the value is a
					// run of word characters. For example, the line "Gain A,1F" gives name "Gain
					// A" and value 0x1F = 31.
					Regex r = new Regex(@"(?<name>[\w\ /]+),(?<value>\w+)", RegexOptions.IgnoreCase);
					Match m = r.Match(input);
					if(m.Success)
					{
						string name = m.Result("${name}");
						// Hex without a 0x prefix; "FFFFFFFFFFFFFFFF" is the largest value
						// accepted.
						ulong val = ulong.Parse(m.Result("${value}"), NumberStyles.AllowHexSpecifier|NumberStyles.AllowLeadingWhite|NumberStyles.AllowTrailingWhite);
						priority.Add(name);
						latchandvals.Add(name, val);
					}
				}
			}
			finally
			{
				// Runs even when parsing throws, so the reader is closed on every path.
				sr.Close();
			}

			m_LatchAccessRequest.Clear();
			// Assigned after Clear, since Clear replaces both collections with empty ones.
			m_LatchAccessRequest.SetValuePriority = priority;
			m_LatchAccessRequest.SetValueTable = latchandvals;
			m_LatchAccessRequest.Process();
			m_autoreset.WaitOne();
			CheckForErrors();
		}
	}
}
