using System;
using System.Text;
using Agilent.Physics;
using System.Threading;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;

namespace Agilent.SAPhysics.AlignmentData
{
	/// <summary>
	/// High-level access class to the Alignment Data.
	/// </summary>
	public class AlignmentDataAccess
	{
		/// <summary>
		/// One request object serves every command. Calls must not overlap, or one call's
		/// parameters overwrite another's before Process runs.
		/// </summary>
		AlignmentDataRequest m_AlignmentDataRequest;
		PhysicsRequestFactory m_requestFactory;
		double m_Value;
		int m_Index;
		/// <summary>
		/// Holds the result text, or an exception message, from the most recent completion. Each
		/// completion replaces it.
		/// </summary>
		string m_ExceptionString;

		/// <summary>
		/// Signals completion of any requested services.
		/// Autoreset variable to prevent spurious multithreaded signals.
		/// </summary>
		AutoResetEvent m_autoreset = new AutoResetEvent(false);

		/// <summary>
		/// This is the constructor for the data access file and
		/// is where the factory is created as well as the
		/// AlignmentDataRequest object that really provides the
		/// remote interface to the algorithm.
		/// </summary>
		/// <param name="host">This input allows us to get to the remoting host at an instance level</param>
		public AlignmentDataAccess(string host)
		{
			// default host
			if (host == null)
				host = "localhost";

			//The Physics Remoting system requires that a channel be registered.  
			//(TCP, HTTP, IPC supported)
			if (ChannelServices.RegisteredChannels.Length == 0)
			{
				// Create and register channel with typeFilter
				System.Collections.Specialized.ListDictionary channelDictionary = new System.Collections.Specialized.ListDictionary();
				// Port 0 lets the operating system choose a free port. Full filter level is needed
				// to accept delegates and object references, as used for the completion callback.
				channelDictionary["port"] = 0;
				channelDictionary["typeFilterLevel"] = "Full";
				// The formatter takes only its own settings; "port" belongs to the channel.
				System.Collections.Specialized.ListDictionary providerDictionary = new System.Collections.Specialized.ListDictionary();
				providerDictionary["typeFilterLevel"] = "Full";

				// Only built when no channel is registered yet. If one already exists, that
				// channel's settings apply instead.
				TcpChannel remotingChannel = new TcpChannel(
					channelDictionary,
					new BinaryClientFormatterSinkProvider(),
					new BinaryServerFormatterSinkProvider(providerDictionary, null));

				ChannelServices.RegisterChannel(remotingChannel);
			}

			// Throws InvalidCastException if the factory returns anything other than
			// AlignmentDataRequest for "AlignmentData".
			m_requestFactory = new PhysicsRequestFactory(host);
			m_AlignmentDataRequest = (AlignmentDataRequest) m_requestFactory.ConstructRequest("AlignmentData");

			// Subscribed once for this object's lifetime. Every Process call below is answered
			// through this handler.
			m_AlignmentDataRequest.Complete += EventShim.Create(
				new CompleteEventHandler(this.completed));
		}

		private void CheckForResultInformation()
		{
		}

		/// <summary>
		/// This is the interface to the completion event-handler that
		/// will parse the results based upon the command sent to the 
		/// algorithm (i.e. the command XML tags expected by this client 
		/// and sent to the algorithm [Read, Store...])
		/// </summary>
		public void completed(object sender, object alignDataOutputs)
		{		
			// Whatever happens, the finally block records the text and releases the waiting
			// caller. Without the Set in finally, an exception here would leave WaitOne blocked.
			StringBuilder ResultInformation = new StringBuilder();

			try 
			{
				for (int i=0; i<((CompleteEventArgs)alignDataOutputs).ResultInformation.Length; i++)
				{
					ResultInformation.Append(((CompleteEventArgs)alignDataOutputs).ResultInformation[i].ToString());
					ResultInformation.Append(Environment.NewLine);
				}

				// If the cast or loop throws, m_Value keeps the previous call's value and only the
				// message is recorded.
				m_Value=((CompleteEventArgs)alignDataOutputs).OutputData;
			}
			catch(Exception ex) 
			{
				ResultInformation.Append(ex.Message);
			}

			finally
			{
				m_ExceptionString=ResultInformation.ToString();
			
				//signal completion to caller
				m_autoreset.Set();
			}
		}

		/// <summary>
		/// This is a way to read the data at an indexed location inside the corresponding
		/// physical alignment data file
		/// </summary>
		/// <param name="fileID">is the numerical file id that corresponds to the physical alignment data location</param>
		/// <param name="index">is an arbitrary indexed location inside the corresponding physical alignment data file</param>
		/// <returns></returns>
		public double ReadValue(int fileID, int index)
		{
			// Order matters: set every parameter, call Process, then block until completed
			// signals. WaitOne has no timeout, so a completion that never arrives blocks here
			// indefinitely.
			m_Index = index;
			m_AlignmentDataRequest.Command = CommandType.Read;
			m_AlignmentDataRequest.Index = index;
			m_AlignmentDataRequest.FileNumber = fileID;
			
			m_AlignmentDataRequest.Process();

			m_autoreset.WaitOne();
			CheckForResultInformation();

			// Holds the value stored by completed for this call.
			return m_Value;
		}

		/// <summary>
		/// This is a way to write the data at an indexed location inside the corresponding
		/// physical alignment data file
		/// </summary>
		/// <param name="fileID">is the numerical file id that corresponds to the physical alignment data location</param>
		/// <param name="index">is an arbitrary indexed location inside the corresponding physical alignment data file</param>
		/// <param name="val">This double value is used to write to the algorithm</param>
		public void WriteValue(int fileID, int index, double val)
		{
			// Same pattern as ReadValue, with InputData carrying the value to write.
			m_Index = index;
			m_AlignmentDataRequest.Command = CommandType.Modify;
			m_AlignmentDataRequest.Index = index;
			m_AlignmentDataRequest.FileNumber = fileID;
			m_AlignmentDataRequest.InputData = val;
			
			m_AlignmentDataRequest.Process();
			
			m_autoreset.WaitOne();
			CheckForResultInformation();
		}

		/// <summary>
		/// This is a way to store the data to an indexed location inside the corresponding
		/// physical alignment data file
		/// </summary>
		/// <param name="fileID">is the numerical file id that corresponds to the physical alignment data location</param>
		public void StoreValue(int fileID)
		{
			// Index is not set here, so it keeps whatever the previous call left.
			m_AlignmentDataRequest.Command = CommandType.Store;
			m_AlignmentDataRequest.FileNumber = fileID;

			m_AlignmentDataRequest.Process();

			m_autoreset.WaitOne();
			CheckForResultInformation();
		}

		/// <summary>
		/// This is a way to initialize the data inside the corresponding
		/// physical alignment data file
		/// </summary>
		/// <param name="fileID">is the numerical file id that corresponds to the physical alignment data location</param>
		public void InitValue(int fileID)
		{
			// This initialization is sent as the Get command.
			m_AlignmentDataRequest.Command = CommandType.Get;
			m_AlignmentDataRequest.FileNumber = fileID;

			m_AlignmentDataRequest.Process();
			
			m_autoreset.WaitOne();
			CheckForResultInformation();
		}

		/// <summary>
		/// This is a way to initialize the entire file for the corresponding
		/// physical alignment data file to zero
		/// </summary>
		/// <param name="fileID">is the numerical file id that corresponds to the physical alignment data location</param>
		
		public void DefaultFile(int fileID)
		{
			m_AlignmentDataRequest.Command = CommandType.DefaultData;
			m_AlignmentDataRequest.FileNumber = fileID;

			m_AlignmentDataRequest.Process();
			
			m_autoreset.WaitOne();
			CheckForResultInformation();
		}

		/// <summary>
		/// This function is used to store all the files to disk.
		/// </summary>
		public void StoreAllFilesToDisk()
		{
			m_AlignmentDataRequest.Command = CommandType.Store;
		
			// -1 is the file number used by both all-file operations here.
			m_AlignmentDataRequest.FileNumber = -1;

			m_AlignmentDataRequest.Process();
			
			m_autoreset.WaitOne();
			CheckForResultInformation();
		}

		/// <summary>
		/// This function will copy the factory backups to the actual storage locations
		/// </summary>
		public void RestoreAlignData()
		{
			// Also sent with file number -1, like StoreAllFilesToDisk.
			m_AlignmentDataRequest.Command = CommandType.RestoreAlignData;

			m_AlignmentDataRequest.FileNumber = -1;

			m_AlignmentDataRequest.Process();
			
			m_autoreset.WaitOne();
			CheckForResultInformation();
		}
	}
}
