/*
 * Tests for the physics server. A fixture creates a unique temporary folder, makes it the working
 * directory and writes profile SA1. Start then builds a hardware factory on that profile, connects
 * it and starts a PhysicsServer from the factory's request builders. Each test builds requests
 * through a PhysicsRequestFactory and hooks Complete via a shim to a handler that stores the event
 * args and sets a ManualResetEvent. It then calls Process and waits up to ten seconds. ServerTests
 * share one fixture and server through IClassFixture, while the other two classes build their own
 * fixture per test.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Agilent.Physics;
using Agilent.Physics.AlignmentsList;
using Agilent.Physics.Batch;
using Agilent.Physics.RequestTypesList;
using Agilent.SAPhysics.IQPairs;
using SIHADS;
using SIUtils;
using Xunit;
using HWCapability = Agilent.SAPhysics.HWCapability;
using PhysicsStatus = Agilent.SAPhysics.PhysicsStatus;

namespace SI.Tests
{
	/// <summary>
	/// A profile folder of its own as the working directory, with a profile SA1 of the VISA
	/// stand-in's instruments, and the server that SIPhysicsCreator builds on it.
	/// </summary>
	public class ServerFixture : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this captures the directory
		/// before it is changed, letting Dispose restore it.
		/// </summary>
		private readonly string oldDirectory = Directory.GetCurrentDirectory();
		/// <summary>
		/// A fresh GUID per fixture keeps separate fixtures from sharing or deleting each other's
		/// folders.
		/// </summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "si-server-" + Guid.NewGuid().ToString("N"));
		public readonly SiSAHwProfile Profiles;
		public SIHardwareControlFactory Factory;
		public PhysicsServer Server;

		public ServerFixture()
		{
			Directory.CreateDirectory(Path.Combine(Folder, "profiles"));
			// The working directory is process-wide, so every test in the process sees this folder
			// until Dispose restores it.
			Directory.SetCurrentDirectory(Folder);
			Profiles = new SiSAHwProfile(false);
			string error;
			// The error text is not checked here; a failed creation shows up later, when
			// connecting to SA1 does not return cntStatusOk.
			Profiles.createProfile("SA1", 3574, "TCPIP0::localhost::inst0::INSTR", "TCPIP0::localhost::inst1::INSTR", out error);
		}

		/// <summary>
		/// Builds and starts the server as SIPhysicsCreator.StartSIServer does.
		/// </summary>
		public PhysicsServer Start()
		{
			Factory = new SIHardwareControlFactory();
			Factory.construct("SA1");
			string message;
			// Asserting here throws before Server is assigned, so Dispose then skips Stop and only
			// closes the factory.
			Assert.Equal(ConnectionStatus.cntStatusOk, Factory.connect(out message));
			Server = new PhysicsServer(Factory.getRequestBuilders());
			Server.Init();
			return Server;
		}

		/// <summary>
		/// A client factory on the server, started on first use.
		/// </summary>
		public PhysicsRequestFactory Requests()
		{
			// The server is started lazily. The ServerTests constructor calls this for every test,
			// but the shared fixture starts only once.
			if (Server == null)
				Start();
			return new PhysicsRequestFactory(Server);
		}

		public void Dispose()
		{
			// The null checks let Dispose run on a fixture that was never started, or whose server
			// a test already stopped and cleared.
			if (Server != null)
				Server.Stop();
			if (Factory != null)
				Factory.close();
			// The folder is restored as the working directory before the delete, because Windows
			// cannot delete a directory that is still current.
			Directory.SetCurrentDirectory(oldDirectory);
			Directory.Delete(Folder, true);
		}

		/// <summary>
		/// Waits for a handler to record its event arguments.
		/// </summary>
		public static object Wait(ManualResetEvent done, ref object result)
		{
			// Waits at most 10000 ms. Result is passed by ref, so the caller's field is read only
			// after the handler has stored it and set the event.
			Assert.True(done.WaitOne(10000), "no Complete");
			return result;
		}
	}

	/// <summary>
	/// xUnit creates a new instance per test, so each test gets its own fixture, disposed through
	/// IDisposable.
	/// </summary>
	public class HardwareConnectionTests : IDisposable
	{
		private readonly ServerFixture fixture = new ServerFixture();

		public void Dispose()
		{
			fixture.Dispose();
		}

		[Fact]
		public void ConnectReportsTheProfilesState()
		{
			SiDeviceProfile dc = new SiDeviceProfile();
			dc.name = "N8201A DownConverter";
			SiHwProfile.createHwProfile(fixture.Profiles.makeFullName("ONE"), new SiDeviceProfile[] { dc }, 4000);

			SIHardwareControlFactory factory = new SIHardwareControlFactory();
			string message;
			factory.construct("SA1");
			Assert.Equal(ConnectionStatus.cntStatusOk, factory.connect(out message));
			// After SA1 connects, the shared hardware manager holds the second address given to
			// createProfile for the down converter.
			Assert.Equal("TCPIP0::localhost::inst1::INSTR", HardwareFactory.Instance.HardwareManager.GetHardware("DownConverter").Address);

			factory.construct("ONE");
			// Profile ONE holds only a device name, so connecting reports a missing device with
			// this exact message.
			Assert.Equal(ConnectionStatus.cntStatusMissingDevice, factory.connect(out message));
			Assert.Equal("Missing device configuration", message);

			factory.construct("NOSUCH");
			// A profile name that was never created gives cntStatusInvalidProfile with a non-empty
			// message.
			Assert.Equal(ConnectionStatus.cntStatusInvalidProfile, factory.connect(out message));
			Assert.NotEqual("", message);
		}
	}

	public class ServerTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture fixture;
		private readonly PhysicsRequestFactory requests;
		/// <summary>
		/// The event and result belong to each test instance; only the fixture and its server are
		/// shared.
		/// </summary>
		private readonly ManualResetEvent done = new ManualResetEvent(false);
		private object result;

		public ServerTests(ServerFixture fixture)
		{
			this.fixture = fixture;
			requests = fixture.Requests();
		}

		/// <summary>
		/// One (object, object) handler serves every shim used below, and it records whatever args
		/// the request completes with.
		/// </summary>
		private void Completed(object sender, object e)
		{
			result = e;
			done.Set();
		}

		[Fact]
		public void RequestTypesListNamesTheBuilders()
		{
			RequestTypesListRequest request = (RequestTypesListRequest)requests.ConstructRequest("RequestTypesList");
			request.Complete += RequestTypesListShim.Create(new Agilent.Physics.RequestTypesList.CompleteHandler(Completed));
			request.Process();
			string[] names = ((RequestTypesListEventArgs)ServerFixture.Wait(done, ref result)).ValidRequestsList;
			Assert.Contains("HWCapability", names);
			Assert.Contains("IQPairs", names);
			Assert.Contains("PhysicsStatus", names);
			Assert.Contains("Alignment", names);
			Assert.Contains("Batch", names);
		}

		[Fact]
		public void AlignmentsListGivesTheGroupsInPriorityOrder()
		{
			AlignmentsListRequest request = (AlignmentsListRequest)requests.ConstructRequest("AlignmentsList");
			request.Complete += AlignmentsListShim.Create(new Agilent.Physics.AlignmentsList.CompleteHandler(Completed));
			request.Process();
			AlignmentsListEventArgs list = (AlignmentsListEventArgs)ServerFixture.Wait(done, ref result);
			// ArrayList elements are object, so the expected arrays are object arrays, and the
			// comparison is order-sensitive.
			Assert.Equal(new object[] { "SelfAlignments", "SystemAlignment" }, list.ValidGroupsList.ToArray());
			Assert.Equal(new object[] { "DownConverterSelfAlignment" }, ((ArrayList)list.ValidAlignmentsHT["SelfAlignments"]).ToArray());
			Assert.Equal(new object[] { "AbsoluteAmplitudeAlignment", "FlatnessAlignment" }, ((ArrayList)list.ValidAlignmentsHT["SystemAlignment"]).ToArray());
		}

		[Fact]
		public void HWCapabilityReportsTheSimulatedLimits()
		{
			HWCapability.HWCapabilityRequest request = (HWCapability.HWCapabilityRequest)requests.ConstructRequest("HWCapability");
			request.Complete += HWCapability.EventShim.Create(new HWCapability.CompleteEventHandler(Completed));
			request.Process();
			HWCapability.CompleteEventArgs capability = (HWCapability.CompleteEventArgs)ServerFixture.Wait(done, ref result);
			Assert.Equal(70.0, capability.MaxMechAtten);
			Assert.Equal(8e6, capability.MaxIFBWGaussian);
			Assert.Equal(8e6, (double)capability.Query["MaxIFBWGaussian"]);
			Assert.Empty(capability.ResultInformation);
		}

		[Fact]
		public void HandlersNeverAddedCanBeRemoved()
		{
			// The test passes if removing handlers that were never added, under Guid.Empty, throws
			// nothing.
			IQPairsAlgorithm iq = (IQPairsAlgorithm)new IQPairsAlgorithmBuilder().ConstructAlgorithm(fixture.Server);
			iq.RemoveWaitForTriggerEventHandler(delegate (object sender, object e) { }, Guid.Empty);
			iq.RemoveTriggeredEventHandler(delegate (object sender, EventArgs e) { }, Guid.Empty);
			iq.RemoveCompleteEventHandler(delegate (object sender, object e) { }, Guid.Empty);
			HWCapability.HWCapabilityAlgorithm capability = (HWCapability.HWCapabilityAlgorithm)new HWCapability.HWCapabilityAlgorithmBuilder().ConstructAlgorithm(fixture.Server);
			capability.RemoveCompleteEventHandler(delegate (object sender, object e) { }, Guid.Empty);
		}

		[Fact]
		public void PhysicsStatusReportsTheReporterState()
		{
			PhysicsStatus.PhysicsStatusRequest request = (PhysicsStatus.PhysicsStatusRequest)requests.ConstructRequest("PhysicsStatus");
			request.Complete += PhysicsStatus.EventShim.Create(new PhysicsStatus.CompleteEventHandler(Completed));
			StatusReporter.Instance.SetCurrentAlignment("FlatnessAlignment");
			// Reset clears the event before Process, so only this request's completion ends the
			// wait.
			done.Reset();
			request.Process();
			PhysicsStatus.CompleteEventArgs status = (PhysicsStatus.CompleteEventArgs)ServerFixture.Wait(done, ref result);
			Assert.Equal("FlatnessAlignment", status.CurrentAlignment);
			// Aligning is checked against the reporter's live value rather than a fixed one.
			Assert.Equal(StatusReporter.Instance.GetAligning(), status.Aligning);
			Assert.Empty(status.ConstructionErrors);

			// A status handler that throws leaves the reporter free for other threads.
			StatusReporter reporter = StatusReporter.Instance;
			StatusReporter.__Delegate_OnStatusUpdate failing = delegate { throw new InvalidOperationException(); };
			reporter.OnStatusUpdate += failing;
			try
			{
				Assert.Throws<InvalidOperationException>(() => reporter.SignalStatusUpdate());
			}
			finally
			{
				reporter.OnStatusUpdate -= failing;
			}
			// Another thread calls SignalStatusUpdate after the throwing handler is removed, so a
			// lock still held on the reporter would block it.
			Thread other = new Thread(reporter.SignalStatusUpdate);
			other.IsBackground = true;
			other.Start();
			// A Join that times out after 5000 ms means the second signal never got through.
			bool freed = other.Join(5000);
			if (!freed)
				Monitor.Exit(reporter);
			Assert.True(freed);
		}

		[Fact]
		public void BatchCompletesAfterItsMembers()
		{
			// Locking the list guards against handlers running on server threads at the same time.
			ArrayList order = new ArrayList();
			HWCapability.HWCapabilityRequest first = (HWCapability.HWCapabilityRequest)requests.ConstructRequest("HWCapability");
			first.Complete += HWCapability.EventShim.Create(delegate (object sender, object e) { lock (order) order.Add("member"); });
			RequestTypesListRequest second = (RequestTypesListRequest)requests.ConstructRequest("RequestTypesList");
			second.Complete += RequestTypesListShim.Create(delegate (object sender, object e) { lock (order) order.Add("member"); });
			BatchRequest batch = (BatchRequest)requests.ConstructRequest("Batch");
			batch.Requests.Add(first);
			batch.Requests.Add(second);
			// Only the batch handler sets the event, so the wait ends at batch completion; the
			// order check then proves both members finished first.
			batch.Complete += Agilent.Physics.Batch.EventShim.Create(delegate (object sender, object e) { lock (order) order.Add("batch"); done.Set(); });
			batch.Process();
			ServerFixture.Wait(done, ref result);
			Assert.Equal(new object[] { "member", "member", "batch" }, order.ToArray());
		}

		[Fact]
		public void UnknownTypeGivesNull()
		{
			// An unregistered name yields null instead of an exception.
			Assert.Null(requests.ConstructRequest("NoSuchRequest"));
		}
	}

	/// <summary>
	/// There is no shared fixture, because this test stops its own server.
	/// </summary>
	public class ServerStopTests
	{
		[Fact]
		public void StopEndsTheQueueThread()
		{
			using (ServerFixture fixture = new ServerFixture())
			{
				PhysicsServer server = fixture.Start();
				// A paused server stops too.
				server.Pause();
				Thread.Sleep(200);
				// Stop runs on a background thread, so a hang fails the 10000 ms Join rather than
				// blocking the run.
				Thread stopper = new Thread(server.Stop);
				stopper.IsBackground = true;
				stopper.Start();
				// Clearing Server stops the fixture's Dispose from calling Stop a second time.
				fixture.Server = null;
				Assert.True(stopper.Join(10000));

				ManualResetEvent done = new ManualResetEvent(false);
				RequestTypesListRequest request = (RequestTypesListRequest)new PhysicsRequestFactory(server).ConstructRequest("RequestTypesList");
				request.Complete += RequestTypesListShim.Create(delegate (object sender, object e) { done.Set(); });
				request.Process();
				// Once stopped, the server must not complete a new request within 500 ms.
				Assert.False(done.WaitOne(500));
			}
		}
	}
}
