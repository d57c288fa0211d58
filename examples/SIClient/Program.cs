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
using HWCapability = Agilent.SAPhysics.HWCapability;
using PhysicsStatus = Agilent.SAPhysics.PhysicsStatus;

namespace SIClient
{
	class Program
	{
		static ManualResetEvent done = new ManualResetEvent(false);
		static object result;

		static void Completed(object sender, object e)
		{
			result = e;
			done.Set();
		}

		/// <summary>
		/// Queues the request and waits for its Complete.
		/// </summary>
		static object Run(IPhysicsRequest request)
		{
			done.Reset();
			request.Process();
			if (!done.WaitOne(30000))
				throw new TimeoutException("no Complete from the server");
			return result;
		}

		static int Main(string[] args)
		{
			string server = args.Length > 0 ? args[0] : "localhost:3574";

			// The server calls the Complete handlers back over a channel of this client's own.
			ListDictionary channelProperties = new ListDictionary();
			channelProperties["port"] = 0;
			ListDictionary providerProperties = new ListDictionary();
			providerProperties["typeFilterLevel"] = "Full";
			ChannelServices.RegisterChannel(new TcpChannel(channelProperties,
				new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider(providerProperties, null)), false);

			PhysicsRequestFactory factory = new PhysicsRequestFactory(server);
			Console.WriteLine("Server " + server + ", version " + factory.ServerVersion);

			RequestTypesListRequest types = (RequestTypesListRequest)factory.ConstructRequest("RequestTypesList");
			types.Complete += RequestTypesListShim.Create(new Agilent.Physics.RequestTypesList.CompleteHandler(Completed));
			Console.WriteLine("Request types: " + string.Join(", ", ((RequestTypesListEventArgs)Run(types)).ValidRequestsList));

			AlignmentsListRequest alignments = (AlignmentsListRequest)factory.ConstructRequest("AlignmentsList");
			alignments.Complete += AlignmentsListShim.Create(new Agilent.Physics.AlignmentsList.CompleteHandler(Completed));
			AlignmentsListEventArgs list = (AlignmentsListEventArgs)Run(alignments);
			Console.WriteLine("Alignments:");
			foreach (string group in list.ValidGroupsList)
				Console.WriteLine("  " + group + ": " + string.Join(", ", (string[])((ArrayList)list.ValidAlignmentsHT[group]).ToArray(typeof(string))));

			HWCapability.HWCapabilityRequest capability = (HWCapability.HWCapabilityRequest)factory.ConstructRequest("HWCapability");
			capability.Complete += HWCapability.EventShim.Create(new HWCapability.CompleteEventHandler(Completed));
			Hashtable query = ((HWCapability.CompleteEventArgs)Run(capability)).Query;
			ArrayList keys = new ArrayList(query.Keys);
			keys.Sort();
			Console.WriteLine("Hardware capabilities:");
			foreach (string key in keys)
				Console.WriteLine("  " + key + " = " + Describe(query[key]));

			PhysicsStatus.PhysicsStatusRequest status = (PhysicsStatus.PhysicsStatusRequest)factory.ConstructRequest("PhysicsStatus");
			status.Complete += PhysicsStatus.EventShim.Create(new PhysicsStatus.CompleteEventHandler(Completed));
			PhysicsStatus.CompleteEventArgs state = (PhysicsStatus.CompleteEventArgs)Run(status);
			Console.WriteLine("Status: aligning " + state.Aligning + ", current alignment " + state.CurrentAlignment
				+ ", LO unlock " + state.LOUnLock + ", ADC overload " + state.AdcOverload
				+ ", reference " + state.SelectedFrequencyReferenceSource + " " + state.FrequencyReferenceStatus);
			return 0;
		}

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
