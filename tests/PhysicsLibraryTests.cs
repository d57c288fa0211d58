/*
 * Tests check library pieces that need no server. They cover saving an IQPairs request's settings
 * to a temporary file and recalling them, and inequality of parameter objects that differ in one
 * setting. They also cover version parsing and comparison, the message queue's ordering and
 * removal, the circular buffer's overwrite of its oldest entry, and the error builder's collected
 * entries.
 */
using System;
using System.IO;
using Agilent.Physics;
using Agilent.SAPhysics.Alignment;
using Agilent.SAPhysics.IQPairs;
using Agilent.SAPhysics.SweptBuckets;
using Agilent.SAPhysics.VersionInformation;
using Xunit;

namespace SI.Tests
{
	public class PhysicsLibraryTests
	{
		[Fact]
		public void IQPairsSettingsSurviveSaveAndRecall()
		{
			string file = Path.GetTempFileName();
			try
			{
				// Both requests are built with a null argument and meet only through the file, so
				// any value read back must have come from Save.
				IQPairsRequest saved = new IQPairsRequest(null);
				saved.CenterFrequency = 2.5e9;
				saved.AcquisitionPoints = 4096;
				saved.DCCoupled = true;
				saved.DataSourceLocation = "capture.txt";
				saved.Save(file);

				IQPairsRequest recalled = new IQPairsRequest(null);
				recalled.Recall(file);
				Assert.Equal(2.5e9, recalled.CenterFrequency);
				Assert.Equal(4096, recalled.AcquisitionPoints);
				Assert.True(recalled.DCCoupled);
				Assert.Equal("capture.txt", recalled.DataSourceLocation);
			}
			finally
			{
				// The temporary file is deleted in finally so a failed assertion does not leave it
				// behind.
				File.Delete(file);
			}
		}

		[Fact]
		public void UnsetSettingsCompareAlikeBothWaysAndPrint()
		{
			IQPairsParameters iq = new IQPairsParameters(), iqWithFile = new IQPairsParameters();
			iqWithFile.DataSourceLocation = "capture.txt";
			SweptBucketsParameters swept = new SweptBucketsParameters(), sweptWithFile = new SweptBucketsParameters(), sweptWithMode = new SweptBucketsParameters();
			sweptWithFile.DataSourceLocation = "buckets.csv";
			sweptWithMode.GainBalanceMode = "DynamicRange";
			VersionInformationParameters version = new VersionInformationParameters(), versionWithAssembly = new VersionInformationParameters();
			versionWithAssembly.UpdatedAssembly = new HardwareAssembly();
			// Each row pairs an object with a default setting and one with a single setting given,
			// and Equals is checked in both directions so neither side's unset value makes them
			// compare equal.
			object[,] pairs = { { iq, iqWithFile }, { swept, sweptWithFile }, { swept, sweptWithMode }, { version, versionWithAssembly } };
			for (int i = 0; i < pairs.GetLength(0); i++)
			{
				Assert.False(pairs[i, 0].Equals(pairs[i, 1]));
				Assert.False(pairs[i, 1].Equals(pairs[i, 0]));
			}

			Assert.Contains("Data=", new AlignmentParameters().ToString());
		}

		[Fact]
		public void VersionsParseAndCompare()
		{
			Agilent.Physics.Version plain = new Agilent.Physics.Version("1.14.9.10");
			// The version is read out of an assembly-qualified type name and must equal the one
			// parsed from the plain string.
			Agilent.Physics.Version fromTypeName = new Agilent.Physics.Version("Some.Type, Some.Assembly, Version=1.14.9.10, Culture=neutral");
			Assert.Equal(14, plain.Minor);
			Assert.Equal(10, plain.Revision);
			Assert.True(plain == fromTypeName);
			Assert.True(new Agilent.Physics.Version("1.15.0.0") > plain);
			Assert.True(new Agilent.Physics.Version("1.14.9.2") < plain);
			// Any version compares greater than a null one.
			Assert.True(plain > (Agilent.Physics.Version)null);
		}

		[Fact]
		public void MessageQueueKeepsOrderAndDropsByGuid()
		{
			MessageQueue queue = new MessageQueue();
			IQPairsParameters first = new IQPairsParameters(), second = new IQPairsParameters(), urgent = new IQPairsParameters();
			queue.Send(first);
			queue.Send(second);
			// SendToFront puts urgent ahead of the queued entries, and Remove drops first from the
			// queue, so Receive gives urgent, then second, and then null once the queue is empty.
			queue.SendToFront(urgent);
			queue.Remove(first);
			Assert.Same(urgent, queue.Receive(0));
			Assert.Same(second, queue.Receive(0));
			Assert.Null(queue.Receive(0));

			queue.Send(first);
			queue.Clear();
			Assert.Null(queue.Receive(0));

			// A full circular buffer drops its oldest entry.
			CircularBuffer recent = new CircularBuffer(2);
			recent.Put("a");
			recent.Put("b");
			recent.Put("c");
			Assert.Equal("b", recent.Get());
			Assert.Equal("c", recent.Get());
			Assert.True(recent.IsEmpty());
		}

		[Fact]
		public void ErrorBuilderCollectsErrorsAndWarnings()
		{
			HadsErrorBuilder builder = new HadsErrorBuilder();
			builder.insertError(7, "Parameter", "Out of range", "span");
			builder.insertWarning(8, "Hardware", "Overload", "");
			builder.insertReport(ReportEnumType.eAlignmentWarning, "flatness");

			PhysicsInformation[] info = builder.PhysicsInformation;
			Assert.Equal(3, info.Length);
			Assert.Equal(InformationType.Error, info[0].Severity);
			Assert.Equal("span", info[0].OptionalText);
			Assert.Equal(InformationType.Warning, info[1].Severity);
			Assert.Equal(20, info[2].Number);
			Assert.Equal("flatness", info[2].OptionalText);

			builder.Clear();
			Assert.Empty(builder.PhysicsInformation);
			// The array read before Clear still holds three entries, so Clear does not empty an
			// array that was already returned.
			Assert.Equal(3, info.Length);
		}
	}
}
