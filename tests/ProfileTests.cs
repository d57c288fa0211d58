/*
 * Tests cover hardware profiles kept under a temporary working directory, parsing of the profile
 * command-line switch, and a test VISA connection. Each ProfileTests instance saves the current
 * directory, moves into a fresh folder with a profiles subfolder, and in Dispose moves back and
 * deletes the folder.
 */
using System;
using System.IO;
using SIUtils;
using Xunit;

// Profiles live under the working directory, so tests that change it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SI.Tests
{
	public class ProfileTests : IDisposable
	{
		/// <summary>
		/// The directory is saved before the constructor changes it, so Dispose can restore it.
		/// </summary>
		private readonly string oldDirectory = Directory.GetCurrentDirectory();
		/// <summary>
		/// A GUID in the folder name gives each test instance a folder of its own.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "si-tests-" + Guid.NewGuid().ToString("N"));
		private readonly SiSAHwProfile profiles;

		public ProfileTests()
		{
			Directory.CreateDirectory(Path.Combine(folder, "profiles"));
			Directory.SetCurrentDirectory(folder);
			// The profile store is created only after the current directory points at the new
			// folder.
			profiles = new SiSAHwProfile(false);
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(oldDirectory);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void CreatedProfileIsListedReadAndDeleted()
		{
			string error;
			Assert.True(profiles.createProfile("SA1", 4000, "DIG::ADDR", "DC::ADDR", out error));
			// createProfile writes the profile as <name>.xml in the profiles folder.
			Assert.True(File.Exists(Path.Combine(Path.Combine(folder, "profiles"), "SA1.xml")));
			Assert.Equal(new[] { "SA1" }, profiles.findAll());
			Assert.True(profiles.profileExists("SA1"));
			// With SA1 present, autoName proposes SA2.
			Assert.Equal("SA2", profiles.autoName());

			int port;
			string digName, digAddress, dcName, dcAddress;
			Assert.True(profiles.readProfile("SA1", out port, out digName, out digAddress, out dcName, out dcAddress, out error));
			Assert.Equal(4000, port);
			Assert.Equal("DIG::ADDR", digAddress);
			Assert.Equal("DC::ADDR", dcAddress);
			// readProfile also returns the device names, which must contain these model numbers.
			Assert.Contains("N8221A", digName);
			Assert.Contains("N8201A", dcName);
			Assert.True(profiles.readProfilePort("SA1", out port, out error));
			Assert.Equal(4000, port);

			profiles.deleteProfile("SA1");
			Assert.False(profiles.profileExists("SA1"));
			Assert.Empty(profiles.findAll());
		}

		[Fact]
		public void ProfileWithOneDeviceIsRefused()
		{
			SiDeviceProfile dc = new SiDeviceProfile();
			dc.name = "N8201A DownConverter";
			// A profile with only the down converter is written directly, and readProfile must
			// refuse it with this error text.
			SiHwProfile.createHwProfile(profiles.makeFullName("ONE"), new SiDeviceProfile[] { dc }, 4000);

			int port;
			string digName, digAddress, dcName, dcAddress, error;
			Assert.False(profiles.readProfile("ONE", out port, out digName, out digAddress, out dcName, out dcAddress, out error));
			Assert.Equal("Missing device configuration", error);
		}

		[Fact]
		public void MissingProfileReportsAnError()
		{
			int port;
			string digName, digAddress, dcName, dcAddress, error;
			Assert.False(profiles.readProfile("NOSUCH", out port, out digName, out digAddress, out dcName, out dcAddress, out error));
			// Both reads of a missing profile fail and leave a non-empty error text.
			Assert.NotEqual("", error);
			Assert.False(profiles.readProfilePort("NOSUCH", out port, out error));
			Assert.NotEqual("", error);
		}
	}

	public class ArgumentsTests
	{
		[Theory]
		[InlineData(new[] { "-profile", "SA2" }, "SA2")]
		[InlineData(new[] { "/profile:SA3" }, "SA3")]
		[InlineData(new[] { "-profile", "\"My Bench\"" }, "My Bench")]
		[InlineData(new[] { "-profile", "Bench:2" }, "Bench:2")]
		public void ProfileSwitchGivesTheName(string[] args, string expected)
		{
			Assert.Equal(expected, new Arguments(args)["profile"]);
		}
	}

	public class VisaTests
	{
		[Fact]
		public void ListedAddressAnswersItsIdentity()
		{
			VALMEDOR.SIVisaTestConnection visa = new VALMEDOR.SIVisaTestConnection();
			// The inst1 address opens and answers an identity containing N8201A, while inst9 in
			// the next test does not open.
			Assert.True(visa.open("TCPIP0::localhost::inst1::INSTR"));
			string id = "";
			Assert.True(visa.id(ref id));
			Assert.Contains("N8201A", id);
			visa.close();
		}

		[Fact]
		public void UnlistedAddressDoesNotOpen()
		{
			VALMEDOR.SIVisaTestConnection visa = new VALMEDOR.SIVisaTestConnection();
			Assert.False(visa.open("TCPIP0::localhost::inst9::INSTR"));
			visa.close();
		}
	}
}
