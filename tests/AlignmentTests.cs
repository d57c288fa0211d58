/*
 * Tests run alignment requests through the shared server fixture. One test checks that each named
 * alignment raises Begin, End and Complete in that order and clears its required flag, and another
 * that this flag alone decides AlignmentRequired. A third swaps a failing digitizer into the
 * hardware manager to show that a failed alignment reports its error and stays required; the last
 * shows that an unknown name gives null. The StatusReporter singleton is shared, so each test sets
 * or clears the flags it checks.
 */
using System;
using System.Collections;
using System.Threading;
using Agilent.Physics;
using Agilent.SAPhysics.Alignment;
using SIHADS;
using Xunit;

namespace SI.Tests
{
	public class AlignmentTests : IClassFixture<ServerFixture>
	{
		private readonly PhysicsRequestFactory requests;

		public AlignmentTests(ServerFixture fixture)
		{
			requests = fixture.Requests();
		}

		/// <summary>
		/// Runs the alignment of that name and gives its Complete arguments; events records the
		/// order of Begin, End and Complete and whether the reporter said "aligning" at Begin.
		/// </summary>
		private CompleteEventArgs RunAlignment(AlignmentRequest request, ArrayList events)
		{
			ManualResetEvent done = new ManualResetEvent(false);
			object result = null;
			// The Begin handler also records GetAligning, which lets the test check that the
			// reporter said aligning while the alignment ran.
			request.Begin += PhysicsResultShim.Create(delegate (object sender, EventArgs e) { events.Add("Begin"); events.Add(StatusReporter.Instance.GetAligning()); });
			request.End += PhysicsResultShim.Create(delegate (object sender, EventArgs e) { events.Add("End"); });
			// The handlers run on callback threads, so the caller passes a synchronized list, and
			// the result is read only after done has been set.
			request.Complete += EventShim.Create(delegate (object sender, object e) { events.Add("Complete"); result = e; done.Set(); });
			request.Process();
			return (CompleteEventArgs)ServerFixture.Wait(done, ref result);
		}

		[Theory]
		[InlineData("DownConverterSelfAlignment", StatusReporter.alignStatusType.dcAlign)]
		[InlineData("AbsoluteAmplitudeAlignment", StatusReporter.alignStatusType.digAbsAlign)]
		[InlineData("FlatnessAlignment", StatusReporter.alignStatusType.digFlatnessAlign)]
		public void AlignmentRunsByName(string name, StatusReporter.alignStatusType flag)
		{
			// The flag is set first so the run has something to clear, and the last assertion
			// checks that it was cleared.
			StatusReporter.Instance.SetAlignmentRequired(flag);
			AlignmentRequest request = (AlignmentRequest)requests.ConstructAlignment(name);
			Assert.Equal(name, request.AlignmentName());
			// Handlers never added can be removed.
			request.Begin -= PhysicsResultShim.Create(delegate (object sender, EventArgs e) { });
			request.End -= PhysicsResultShim.Create(delegate (object sender, EventArgs e) { });
			request.Complete -= EventShim.Create(delegate (object sender, object e) { });

			// The list is synchronized because the Begin, End and Complete handlers add to it from
			// threads other than the test's.
			ArrayList events = ArrayList.Synchronized(new ArrayList());
			CompleteEventArgs result = RunAlignment(request, events);
			// The expected sequence puts true right after Begin, meaning the reporter was aligning
			// at that point, followed by End and then Complete.
			Assert.Equal(new object[] { "Begin", true, "End", "Complete" }, events.ToArray());
			Assert.Empty(result.ResultInformation);
			Assert.False(StatusReporter.Instance.GetAligning());
			Assert.False(StatusReporter.Instance.getInternalAlignmentRequired(flag));
		}

		[Fact]
		public void RequiredFlagDecidesWhetherAnAlignmentIsRequired()
		{
			AlignmentRequest request = (AlignmentRequest)requests.ConstructAlignment("FlatnessAlignment");
			TimeTemperatureStamp now = new TimeTemperatureStamp();
			StatusReporter.Instance.SetAlignmentRequired(StatusReporter.alignStatusType.digFlatnessAlign);
			Assert.True(request.AlignmentRequired(now));
			StatusReporter.Instance.ClearAlignmentRequired(StatusReporter.alignStatusType.digFlatnessAlign);
			Assert.False(request.AlignmentRequired(now));
		}

		/// <summary>
		/// A digitizer whose absolute amplitude alignment fails with status 4.
		/// </summary>
		public class FailingDigitizer : SimIQSigAcq
		{
			/// <summary>
			/// The override writes status 4 through the pointer, and statusErrorString turns that
			/// status into the text the test expects in OptionalText.
			/// </summary>
			public override unsafe void doAlignAbsoluteAmplitude(double dBm, int* alignmentStatus)
			{
				*alignmentStatus = 4;
			}

			public override string statusErrorString(int status)
			{
				return "status " + status;
			}
		}

		[Fact]
		public void FailedAlignmentReportsItsErrorAndStaysRequired()
		{
			HardwareManager hardware = HardwareFactory.Instance.HardwareManager;
			// The real SigAcq entry is found by its position in Items so that it can be put back
			// in the finally block.
			int index = Array.IndexOf(hardware.Items, hardware.GetHardware("SigAcq"));
			LogicalMeasHW simulated = hardware.Items[index];
			FailingDigitizer failing = new FailingDigitizer();
			// The replacement gets the same name as the entry it takes the place of.
			failing.Name = "SigAcq";
			hardware.Items[index] = failing;
			try
			{
				AlignmentRequest request = (AlignmentRequest)requests.ConstructAlignment("AbsoluteAmplitudeAlignment");
				CompleteEventArgs result = RunAlignment(request, ArrayList.Synchronized(new ArrayList()));
				Assert.Single(result.ResultInformation);
				Assert.Equal("status 4", result.ResultInformation[0].OptionalText);
				// A failed alignment leaves its required flag set, so the finally block clears the
				// flag to keep later tests from seeing it.
				Assert.True(StatusReporter.Instance.getInternalAlignmentRequired(StatusReporter.alignStatusType.digAbsAlign));
			}
			finally
			{
				// Restoring the saved entry in finally keeps the failing digitizer out of later
				// tests even when an assertion fails.
				hardware.Items[index] = simulated;
				StatusReporter.Instance.ClearAlignmentRequired(StatusReporter.alignStatusType.digAbsAlign);
			}
		}

		[Fact]
		public void UnknownAlignmentGivesNull()
		{
			Assert.Null(requests.ConstructAlignment("NoSuchAlignment"));
		}
	}
}
