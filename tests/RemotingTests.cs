/*
 * Runs SI's server on a TCP channel at a free loopback port and checks that a client gets the
 * request types list from it. The test then checks that the port can be bound again once the
 * server has been disposed.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Agilent.Physics;
using Agilent.Physics.RequestTypesList;
using Xunit;

namespace SI.Tests
{
	/// <summary>
	/// SI's server on a free loopback port, set up as FormMain and SIPhysicsCreator do it.
	/// </summary>
	public class TcpServer : IDisposable
	{
		/// <summary>
		/// As a field initializer, the fixture is created before the constructor body starts the
		/// server.
		/// </summary>
		private readonly ServerFixture profiles = new ServerFixture();
		private readonly SIPhysicsCreator creator = new SIPhysicsCreator();
		private readonly TcpChannel channel;
		public readonly int Port;

		public TcpServer()
		{
			// A listener on port 0 is given a free port by the system; it is stopped so that the
			// channel can bind that same port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			ListDictionary properties = new ListDictionary();
			properties["port"] = Port;
			// A channel name that includes the port keeps this registration from clashing with one
			// still registered under another port.
			properties["name"] = "si-test-" + Port;
			ListDictionary providerProperties = new ListDictionary();
			providerProperties["typeFilterLevel"] = "Full";
			// includeVersions False has the server formatter leave assembly versions out of what
			// it writes.
			providerProperties["includeVersions"] = "False";
			channel = new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider(providerProperties, null));
			ChannelServices.RegisterChannel(channel, false);
			Assert.True(creator.StartSIServer(null, "SA1"));
		}

		public PhysicsRequestFactory Connect()
		{
			return new PhysicsRequestFactory("localhost:" + Port);
		}

		/// <summary>
		/// Stops the server as closing SI's window does, then frees the channel's port and the
		/// published name for the next test.
		/// </summary>
		public void Dispose()
		{
			// The private m_server field is read by reflection before Dispose, so that the object
			// can be disconnected once the channel is unregistered.
			MarshalByRefObject server = (MarshalByRefObject)typeof(SIPhysicsCreator).GetField("m_server", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(creator);
			creator.Dispose();
			ChannelServices.UnregisterChannel(channel);
			RemotingServices.Disconnect(server);
			profiles.Dispose();
		}
	}

	public class RemotingTests
	{
		[Fact]
		public void ServerAnswersOverTcpAndReleasesItsPort()
		{
			int port;
			using (TcpServer server = new TcpServer())
			{
				port = server.Port;
				ManualResetEvent done = new ManualResetEvent(false);
				string[] names = null;
				RequestTypesListRequest request = (RequestTypesListRequest)server.Connect().ConstructRequest("RequestTypesList");
				request.Complete += RequestTypesListShim.Create(delegate (object sender, object e) { names = ((RequestTypesListEventArgs)e).ValidRequestsList; done.Set(); });
				request.Process();
				Assert.True(done.WaitOne(10000));
				Assert.Contains("IQPairs", names);
			}
			// Binding the same port again after the using block shows that Dispose released it,
			// because Start throws a SocketException on a port still in use.
			TcpListener again = new TcpListener(IPAddress.Loopback, port);
			again.Start();
			again.Stop();
		}
	}
}
