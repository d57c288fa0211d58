/*
 * Connects to the hardware statistics request on a host and receives its results through
 * completed. That handler stores the output data and any result text in fields and then signals an
 * auto-reset event. The constructor registers a remoting channel when none exists, builds the
 * request through the factory, and subscribes through the event shim.
 */
using System;
using System.Collections;
using System.Threading;
using System.Text;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections.Specialized;

using Agilent.Physics;

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
	public class PhysicsHardwareStatisticsAccess
	{
		/// <summary>
		/// Starts unsignalled; completed sets it once for each finished request.
		/// </summary>
		private AutoResetEvent m_autoreset = new AutoResetEvent(false);
		
		private PhysicsHardwareStatisticsRequest m_PhysicsHardwareStatisticsRequest;
		private PhysicsRequestFactory m_requestFactory;
		/// <summary>
		/// Output data list from the latest result; it stays null until completed has stored one.
		/// </summary>
		private ArrayList m_Value;
		private string m_ExceptionString;

		public PhysicsHardwareStatisticsAccess(string host)
		{
			if(host == null)
				host = "localhost";

			// The same channel setup as in LatchAccess: registered only if the process has no
			// channel yet, using port 0 so the system picks one, with the Full filter level on the
			// server formatter.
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
			m_PhysicsHardwareStatisticsRequest = (PhysicsHardwareStatisticsRequest)m_requestFactory.ConstructRequest("PhysicsHardwareStatistics");
			m_PhysicsHardwareStatisticsRequest.Complete += EventShim.Create(new CompleteEventHandler(completed));
		}

		private void CheckForResultInformation()
		{
		}

		/// <summary>
		/// Collects each ResultInformation entry on its own line, keeps OutputData, and turns any
		/// exception into text. The finally block always stores the text and sets the event, so a
		/// waiter is released even when the handler fails.
		/// </summary>
		public void completed(object sender, Object alignDataOutputs)
		{
			StringBuilder exceptionStrBuild = new StringBuilder();
			try
			{
				for(int i = 0; i < ((CompleteEventArgs)alignDataOutputs).ResultInformation.Length;  i++)
				{
					exceptionStrBuild.Append(((CompleteEventArgs)alignDataOutputs).ResultInformation[i].ToString());
					exceptionStrBuild.Append(Environment.NewLine);
				}
				m_Value = ((CompleteEventArgs)alignDataOutputs).OutputData;
				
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
	}
}
