/*
 * Tests drive IQPairs requests through the shared server fixture and through a client in a second
 * application domain. The in-process tests check the order of the trigger and Complete events and
 * the block's size and timing. They also check that an aborted queued request raises only
 * BaseComplete, and that aborting a queued request leaves the running one to finish. The remote
 * test checks that a block larger than a chunk reaches a remote Complete handler in one call and
 * whole, and that a smaller block after it also completes.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Agilent.Physics;
using Agilent.SAPhysics.IQPairs;
using Xunit;

namespace SI.Tests
{
	public class IQPairsTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture fixture;
		private readonly PhysicsRequestFactory requests;

		public IQPairsTests(ServerFixture fixture)
		{
			this.fixture = fixture;
			requests = fixture.Requests();
		}

		[Fact]
		public void IQPairsAcquiresTheAskedPointsAfterItsTriggerEvents()
		{
			IQPairsRequest request = (IQPairsRequest)requests.ConstructRequest("IQPairs");
			request.CenterFrequency = 2e9;
			request.AcquisitionPoints = 1000;
			ArrayList events = ArrayList.Synchronized(new ArrayList());
			ManualResetEvent done = new ManualResetEvent(false);
			object result = null;
			// WaitForTrigger and Triggered are raised around the acquisition and Complete after
			// it, so the three names must appear in that order.
			request.WaitForTrigger += PhysicsResultShim.Create(new WaitForTriggerEventHandler(delegate (object sender, object e) { events.Add("WaitForTrigger"); }));
			request.Triggered += PhysicsResultShim.Create(new EventHandler(delegate (object sender, EventArgs e) { events.Add("Triggered"); }));
			request.Complete += EventShim.Create(delegate (object sender, object e) { events.Add("Complete"); result = e; done.Set(); });
			request.Process();

			CompleteEventArgs iq = (CompleteEventArgs)ServerFixture.Wait(done, ref result);
			Assert.Equal(new object[] { "WaitForTrigger", "Triggered", "Complete" }, events.ToArray());
			Assert.Equal(1000, iq.AcquisitionPoints);
			Assert.Equal(2000, iq.Data.Length);
			Assert.Equal(1 / 30e6, iq.SampleInterval);
			// The acquisition time is the point count times the sample interval: 1000 × (1 / 30e6)
			// s ≈ 33.3 µs, compared to 12 decimal places.
			Assert.Equal(1000 / 30e6, iq.ActualAcqTime, 12);
			Assert.InRange(iq.Data[0], 0.06, 0.08);
			Assert.InRange(iq.Data[1], -0.08, -0.06);
			Assert.Empty(iq.ResultInformation);
		}

		[Fact]
		public void AbortedQueuedRequestGivesBaseCompleteOnly()
		{
			IQPairsRequest request = (IQPairsRequest)requests.ConstructRequest("IQPairs");
			request.AcquisitionPoints = 100;
			ManualResetEvent completed = new ManualResetEvent(false), aborted = new ManualResetEvent(false), alsoAborted = new ManualResetEvent(false);
			request.Complete += EventShim.Create(delegate (object sender, object e) { completed.Set(); });
			// Each handler removes itself when notified; the other is still notified.
			BaseCompleteEventHandler first = null, second = null;
			first = PhysicsResultShim.Create(new BaseCompleteEventHandler(delegate (object sender, object e) { request.BaseComplete -= first; aborted.Set(); }));
			second = PhysicsResultShim.Create(new BaseCompleteEventHandler(delegate (object sender, object e) { request.BaseComplete -= second; alsoAborted.Set(); }));
			request.BaseComplete += first;
			request.BaseComplete += second;

			// The pause is meant to keep the request waiting in the queue when Abort is called;
			// the 200 ms sleep comes before Process.
			fixture.Server.Pause();
			Thread.Sleep(200);
			try
			{
				request.Process();
				request.Abort();
				Assert.True(aborted.WaitOne(5000));
				Assert.True(alsoAborted.WaitOne(5000));
			}
			finally
			{
				// Continue runs in finally so the shared server resumes for later tests even when
				// an assertion fails.
				fixture.Server.Continue();
			}
			// After the server resumes, no Complete may arrive within 500 ms, because the aborted
			// request was dropped.
			Assert.False(completed.WaitOne(500));
		}

		[Fact]
		public void AbortOfAQueuedRequestLeavesTheRunningOneToComplete()
		{
			IQPairsRequest running = (IQPairsRequest)requests.ConstructRequest("IQPairs"), queued = (IQPairsRequest)requests.ConstructRequest("IQPairs");
			running.AcquisitionPoints = queued.AcquisitionPoints = 100;
			ManualResetEvent done = new ManualResetEvent(false);
			object result = null;
			// The queued request is started and aborted from inside the running request's
			// WaitForTrigger, while the running request is acquiring; the running request must
			// still complete with its 100 points.
			running.WaitForTrigger += PhysicsResultShim.Create(new WaitForTriggerEventHandler(delegate (object sender, object e) { queued.Process(); queued.Abort(); }));
			running.Complete += EventShim.Create(delegate (object sender, object e) { result = e; done.Set(); });
			running.Process();
			Assert.Equal(100, ((CompleteEventArgs)ServerFixture.Wait(done, ref result)).AcquisitionPoints);
		}
	}

	/// <summary>
	/// A client in an application domain of its own, so that the server reaches its handlers
	/// through remoting as it reaches another program's.
	/// </summary>
	public class RemoteIQClient : MarshalByRefObject
	{
		public double[] Acquire(string server, int points)
		{
			// The default TCP channel is named "tcp", so a second Acquire in the same domain
			// reuses the channel the first one registered.
			if (ChannelServices.GetChannel("tcp") == null)
				RegisterChannel();
			IQPairsRequest request = (IQPairsRequest)new PhysicsRequestFactory(server).ConstructRequest("IQPairs");
			request.AcquisitionPoints = points;
			ManualResetEvent done = new ManualResetEvent(false);
			double[] data = null;
			int calls = 0;
			// calls counts Complete deliveries; Acquire returns null when no Complete arrives
			// within 60 s, or when more than one arrives.
			request.Complete += EventShim.Create(delegate (object sender, object e) { calls++; data = ((CompleteEventArgs)e).Data; done.Set(); });
			request.Process();
			if (!done.WaitOne(60000) || calls != 1)
				return null;
			return data;
		}

		private static void RegisterChannel()
		{
			ListDictionary properties = new ListDictionary();
			properties["port"] = 0;
			ListDictionary providerProperties = new ListDictionary();
			providerProperties["typeFilterLevel"] = "Full";
			ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider(providerProperties, null)), false);
		}
	}

	public class IQPairsRemoteTests
	{
		[Fact]
		public void BlockLargerThanAChunkArrivesWhole()
		{
			using (TcpServer server = new TcpServer())
			{
				// The client lives in its own domain, so the server reaches its handler through a
				// transparent proxy, the remote path that FireComplete sends in chunks.
				AppDomain domain = AppDomain.CreateDomain("client", null, AppDomain.CurrentDomain.SetupInformation);
				try
				{
					RemoteIQClient client = (RemoteIQClient)domain.CreateInstanceAndUnwrap(typeof(RemoteIQClient).Assembly.FullName, typeof(RemoteIQClient).FullName);
					// 600000 points make 1,200,000 values, the block size that the test name calls
					// larger than a chunk.
					int points = 600000;
					double[] data = client.Acquire("localhost:" + server.Port, points);
					Assert.NotNull(data);
					Assert.Equal(points * 2, data.Length);
					// The last pair is checked so that the final chunk is shown to have arrived
					// with its values in place.
					Assert.InRange(data[points * 2 - 2], 0.06, 0.08);
					Assert.InRange(data[points * 2 - 1], -0.08, -0.06);

					// A smaller block after it reuses the larger buffer and still completes.
					Assert.NotNull(client.Acquire("localhost:" + server.Port, 1000));
				}
				finally
				{
					// Unloading in finally removes the client domain and its channel even when an
					// assertion fails.
					AppDomain.Unload(domain);
				}
			}
		}
	}
}
