// Example client of the Agilent.Physics client library: connects to a running SI server
// (host:port) and prints what it serves.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Agilent.Physics;
using Agilent.Physics.AlignmentsList;
using Agilent.Physics.RequestTypesList;
using Alignment = Agilent.SAPhysics.Alignment;
using HWCapability = Agilent.SAPhysics.HWCapability;
using IQPairs = Agilent.SAPhysics.IQPairs;
using PhysicsStatus = Agilent.SAPhysics.PhysicsStatus;

namespace SIClient
{
	/// <summary>
	/// Main runs each query only after the previous one's Complete has arrived, then runs one
	/// alignment and one I/Q block; it returns 1 when the named alignment is unknown and 0 when
	/// every step finishes.
	/// </summary>
	class Program
	{
		/// <summary>
		/// Waits for one request's Complete. Status is broadcast to every status client, so only
		/// the first Complete counts.
		/// </summary>
		class Completion
		{
			/// <summary>
			/// Once set, a ManualResetEvent stays set, so a Completion serves one request only: a
			/// second Run would return at once with the first result.
			/// </summary>
			ManualResetEvent done = new ManualResetEvent(false);
			object result;

			public void Handler(object sender, object e)
			{
				// The lock makes the null test and the store one step, so two Complete calls
				// arriving on different threads cannot both store their arguments.
				lock (this)
				{
					if (result == null)
						result = e;
				}
				done.Set();
			}

			public object Run(IPhysicsRequest request)
			{
				request.Process();
				// The caller attaches Handler before Run calls Process; the 30000 ms wait bounds
				// how long Main can block, and the timeout exception ends Main.
				if (!done.WaitOne(30000))
					throw new TimeoutException("no Complete from the server");
				return result;
			}
		}

		static int Main(string[] args)
		{
			// The first argument is the server as host:port, with localhost:3574 used when there
			// is none.
			string server = args.Length > 0 ? args[0] : "localhost:3574";

			// The server calls the Complete handlers back over a channel of this client's own.
			ListDictionary channelProperties = new ListDictionary();
			// Port 0 lets the system choose any free port for the callback channel.
			channelProperties["port"] = 0;
			ListDictionary providerProperties = new ListDictionary();
			// The Full filter level lets the binary formatter accept the delegates and object
			// references that callbacks carry, which the default Low level refuses.
			providerProperties["typeFilterLevel"] = "Full";
			ChannelServices.RegisterChannel(new TcpChannel(channelProperties,
				new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider(providerProperties, null)), false);

			PhysicsRequestFactory factory = new PhysicsRequestFactory(server);
			Console.WriteLine("Server " + server + ", version " + factory.ServerVersion);

			RequestTypesListRequest types = (RequestTypesListRequest)factory.ConstructRequest("RequestTypesList");
			Completion typesDone = new Completion();
			types.Complete += RequestTypesListShim.Create(new Agilent.Physics.RequestTypesList.CompleteHandler(typesDone.Handler));
			Console.WriteLine("Request types: " + string.Join(", ", ((RequestTypesListEventArgs)typesDone.Run(types)).ValidRequestsList));

			AlignmentsListRequest alignments = (AlignmentsListRequest)factory.ConstructRequest("AlignmentsList");
			Completion alignmentsDone = new Completion();
			alignments.Complete += AlignmentsListShim.Create(new Agilent.Physics.AlignmentsList.CompleteHandler(alignmentsDone.Handler));
			AlignmentsListEventArgs list = (AlignmentsListEventArgs)alignmentsDone.Run(alignments);
			Console.WriteLine("Alignments:");
			// ValidAlignmentsHT maps each group name to an ArrayList of alignment names;
			// ToArray(typeof(string)) turns that list into a string[] so string.Join can use it.
			foreach (string group in list.ValidGroupsList)
				Console.WriteLine("  " + group + ": " + string.Join(", ", (string[])((ArrayList)list.ValidAlignmentsHT[group]).ToArray(typeof(string))));

			HWCapability.HWCapabilityRequest capability = (HWCapability.HWCapabilityRequest)factory.ConstructRequest("HWCapability");
			Completion capabilityDone = new Completion();
			capability.Complete += HWCapability.EventShim.Create(new HWCapability.CompleteEventHandler(capabilityDone.Handler));
			Hashtable query = ((HWCapability.CompleteEventArgs)capabilityDone.Run(capability)).Query;
			// The keys are copied and sorted so the capabilities print in name order, because a
			// Hashtable enumerates its keys in no fixed order.
			ArrayList keys = new ArrayList(query.Keys);
			keys.Sort();
			Console.WriteLine("Hardware capabilities:");
			foreach (string key in keys)
				Console.WriteLine("  " + key + " = " + Describe(query[key]));

			PhysicsStatus.PhysicsStatusRequest status = (PhysicsStatus.PhysicsStatusRequest)factory.ConstructRequest("PhysicsStatus");
			Completion statusDone = new Completion();
			status.Complete += PhysicsStatus.EventShim.Create(new PhysicsStatus.CompleteEventHandler(statusDone.Handler));
			PhysicsStatus.CompleteEventArgs state = (PhysicsStatus.CompleteEventArgs)statusDone.Run(status);
			Console.WriteLine("Status: aligning " + state.Aligning + ", current alignment " + state.CurrentAlignment
				+ ", LO unlock " + state.LOUnLock + ", ADC overload " + state.AdcOverload
				+ ", reference " + state.SelectedFrequencyReferenceSource + " " + state.FrequencyReferenceStatus);

			// One stamp, holding the current time and five zero temperatures, is passed to
			// AlignmentRequired for every listed alignment.
			TimeTemperatureStamp now = new TimeTemperatureStamp();
			now.Time = DateTime.Now;
			now.Temperature = new double[5];
			Console.WriteLine("Alignment state:");
			foreach (string group in list.ValidGroupsList)
			{
				foreach (string name in (ArrayList)list.ValidAlignmentsHT[group])
				{
					// Names come from the server's own list here, so the null case tested below
					// for a name typed by the user is not expected.
					Alignment.AlignmentRequest alignment = (Alignment.AlignmentRequest)factory.ConstructAlignment(name);
					Console.WriteLine("  " + name + ": required " + alignment.AlignmentRequired(now)
						+ ", align-all-now " + alignment.IsAlignAllNow() + ", power-up " + alignment.IsPowerUpAlign());
				}
			}

			// An alignment run by name (the second argument), with its events.
			string alignmentName = args.Length > 1 ? args[1] : "AbsoluteAmplitudeAlignment";
			Alignment.AlignmentRequest run = (Alignment.AlignmentRequest)factory.ConstructAlignment(alignmentName);
			if (run == null)
			{
				Console.WriteLine("The server has no alignment named " + alignmentName + "; its alignments are listed above.");
				return 1;
			}
			// Begin and End only print, so their lines show up between "Running" and the Complete
			// summary.
			run.Begin += PhysicsResultShim.Create(new EventHandler(delegate (object sender, EventArgs e) { Console.WriteLine("  Begin"); }));
			run.End += PhysicsResultShim.Create(new EventHandler(delegate (object sender, EventArgs e) { Console.WriteLine("  End"); }));
			Completion runDone = new Completion();
			run.Complete += Alignment.EventShim.Create(new Alignment.CompleteEventHandler(runDone.Handler));
			Console.WriteLine("Running " + alignmentName + ":");
			PhysicsInformation[] messages = ((Alignment.CompleteEventArgs)runDone.Run(run)).ResultInformation;
			Console.WriteLine("  Complete, " + messages.Length + " result messages");
			foreach (PhysicsInformation message in messages)
				Console.WriteLine("  " + message);

			// An I/Q block at 1 GHz of the number of points given (the third argument).
			IQPairs.IQPairsRequest iq = (IQPairs.IQPairsRequest)factory.ConstructRequest("IQPairs");
			iq.CenterFrequency = 1e9;
			// A third argument that is not a number makes int.Parse throw a FormatException.
			iq.AcquisitionPoints = args.Length > 2 ? int.Parse(args[2]) : 1000;
			Completion iqDone = new Completion();
			iq.Complete += IQPairs.EventShim.Create(new IQPairs.CompleteEventHandler(iqDone.Handler));
			IQPairs.CompleteEventArgs block = (IQPairs.CompleteEventArgs)iqDone.Run(iq);
			Console.WriteLine("IQPairs at " + iq.CenterFrequency + " Hz: " + block.AcquisitionPoints + " points ("
				+ 2 * block.AcquisitionPoints + " values), sample interval " + block.SampleInterval + " s, acquisition time " + block.ActualAcqTime + " s");
			for (int k = 0; k < 5 && 2 * k + 1 < block.Data.Length; k++)
				Console.WriteLine("  I " + block.Data[2 * k] + "  Q " + block.Data[2 * k + 1]);
			return 0;
		}

		/// <summary>
		/// Arrays print as "[a, b, c]" with each element passed through Convert.ToString; any other
		/// value is converted directly, and a null value gives an empty string.
		/// </summary>
		static string Describe(object value)
		{
			Array array = value as Array;
			if (array == null)
				return Convert.ToString(value);
			string[] items = new string[array.Length];
			for (int k = 0; k < array.Length; k++)
				items[k] = Convert.ToString(array.GetValue(k));
			return "[" + string.Join(", ", items) + "]";
		}
	}
}
