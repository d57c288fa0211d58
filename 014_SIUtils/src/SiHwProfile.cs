/*
 * Stores hardware profiles as XML files, each holding named device addresses and a network port.
 * SiHwProfile is the serialized root, and its static methods write or read a whole file.
 * SiSAHwProfile picks the profile folder once in its constructor, from a registry value or else a
 * "profiles" folder under the current directory, and maps short profile names to full paths in it.
 * Its create and read methods assume exactly two devices, down converter first and digitizer
 * second, and report failure through a bool and an error string.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;
namespace SIUtils {
	
	/// <summary>
	/// XmlSerializer writes the public fields; when a file has no port element, the value from the
	/// field initializer, defaultPort, is kept.
	/// </summary>
	public class SiHwProfile{
		public SiDeviceProfile[] devices = null;
		public int version = 0;
		public  static readonly int defaultPort = 3574;
		public int port = defaultPort;
		// a special constant constructor for serialization, Do not use
		public SiHwProfile() {
		}
	
		/// <summary>
		/// StreamWriter replaces any existing file, and the finally block closes it even if
		/// serialization throws; version is left at 0.
		/// </summary>
		public static void createHwProfile(string filename,  SiDeviceProfile[] devs, int port) {
			XmlSerializer serializer = new XmlSerializer(typeof(SiHwProfile));
			TextWriter writer = new StreamWriter(filename);
			try {
				SiHwProfile profile = new SiHwProfile();
				profile.port = port;
				profile.devices = devs;
				serializer.Serialize(writer, profile);
			} finally {
				writer.Close();
			}
		}
		
		/// <summary>
		/// A missing file or malformed XML throws to the caller, but the stream is closed either
		/// way.
		/// </summary>
		public static void readProfile(string filename, out SiDeviceProfile[] devs, out int port) {
			XmlSerializer serializer = new XmlSerializer(typeof(SiHwProfile));
			FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
			try {
				SiHwProfile profile = (SiHwProfile) serializer.Deserialize(fs);
				devs =  profile.devices;
				port =  profile.port;
			} finally {
				fs.Close();
			}
		}
	}
	
	public class SiDeviceProfile {
		public string name;
		public string address;
		
		// a special constant constructor for serialization, Do not use
		public SiDeviceProfile() {
		}
	}
	
	public class SiSAHwProfile {
		string profilePath;
		public SiSAHwProfile(bool updateRegIfmissing) {
			profilePath = findProfilePath(updateRegIfmissing);
		}
		
		public string ProfilePath {
			get { return profilePath; }
		}
		
		/// <summary>
		/// An empty string from the registry read means "not found", for example when the key or
		/// value is missing or the read failed. Only in that case is the fallback path used, and
		/// written back if asked.
		/// </summary>
		private string findProfilePath(bool updateRegIfmissing) {
			string path = readProfilePathFromReg();
			if (path == String.Empty) {
				path = makeRelativePath();
				if (updateRegIfmissing) {
					createRegProfilePath(path);
				}
			}
			return path;
		}
		
		/// <summary>
		/// Every exception is swallowed here. The trailing separator is added so that makeFullName
		/// can append a name directly.
		/// </summary>
		private string readProfilePathFromReg() {
			string path = "";
			try {
				const string subkey = @"SOFTWARE\AGILENT\SA\PHYSICS";
				RegistryKey parent = Registry.LocalMachine.OpenSubKey(subkey);
				using (parent) {
					if (parent == null) return "";
						path = (string)parent.GetValue("SiProfilePath");
						if (path == null || path == String.Empty)
							return "";
						if (path[path.Length - 1] != Path.DirectorySeparatorChar)
							path += Path.DirectorySeparatorChar;
				}
			}
			catch (Exception ) {
			}
			return path;
		}

		/// <summary>
		/// Writing under LocalMachine can fail for lack of rights. Such failures are ignored, so
		/// the fallback path is simply not stored.
		/// </summary>
		private void createRegProfilePath(string path) {
			try {
				const string subkey = @"SOFTWARE\AGILENT\SA\PHYSICS";
				RegistryKey parent = Registry.LocalMachine.OpenSubKey(subkey,true);
				using (parent) {
					if (parent == null) return;
						parent.SetValue("SiProfilePath", path);
				}
			}
			catch (Exception ) {
			}
		}
		
		/// <summary>
		/// This uses the current directory at construction time, e.g. C:\App gives
		/// C:\App\profiles\.
		/// </summary>
		private string makeRelativePath() {
			string dll_path = Directory.GetCurrentDirectory();
			return Path.Combine(dll_path, "profiles") + Path.DirectorySeparatorChar;
		}
		
		/// <summary>
		/// Returns short names, e.g. ...\profiles\SA3.xml becomes SA3. Directory.GetFiles throws if
		/// the folder does not exist.
		/// </summary>
		public string[] findAll() {
			string[] ret = Directory.GetFiles(profilePath, "*.xml");
			for (int k=0;k<ret.Length;k++) {
				string nice = getNiceName(ret[k]);
				ret[k] = nice;
			}
			return ret;
		}
		
		public bool profileExists(string niceProfileName) {
			string fname= makeFullName(niceProfileName);
			return File.Exists(fname);
		}
		
		/// <summary>
		/// Returns the first free name from SA1 upward. If SA1 to SA9999 all exist, it returns
		/// SA9999 anyway.
		/// </summary>
		public string autoName() {
			string name = "SA0";
			for (int k=1;k<10000;k++) {
				name = "SA" + k;
				if (! profileExists(name))
					return name;
			}
			return name;
		}
		
		
		/// <summary>
		/// Strips the folder, then the last ".xml", e.g. C:\p\SA3.xml gives SA3.
		/// </summary>
		public static string getNiceName (string profile) {
			string ret;
			int pos = profile.LastIndexOf(Path.DirectorySeparatorChar);
			if (pos != -1) 
				ret = profile.Remove	(0, pos+1);
			else
				ret = profile;
			// remove the extension
			pos = ret.LastIndexOf(".xml");
			if (pos != -1)
				ret = ret.Remove (pos, 4);
			return ret;
		}		
		
		/// <summary>
		/// Plain concatenation relies on profilePath ending with a separator.
		/// </summary>
		public string makeFullName(string niceProfileName) {
		    string ret = profilePath + niceProfileName + ".xml";
		    return ret;
		}
		
		/// <summary>
		/// The array order matters, because readProfile takes index 0 as the down converter and
		/// index 1 as the digitizer.
		/// </summary>
		public bool createProfile(string profile, int port, string digitizerAddress, string dcAddress, out string errorString) {
			bool ret = true;
			errorString = "";
			try {
				SiDeviceProfile dc = new SiDeviceProfile();
				dc.name = "N8201A DownConverter";
				dc.address = dcAddress;
				
				SiDeviceProfile digitizer = new SiDeviceProfile();
				digitizer.name = "N8221A Digitizer";
				digitizer.address = digitizerAddress;
				
				SiDeviceProfile[] devs = new SiDeviceProfile[2] { dc, digitizer };
				
				string fullname = makeFullName(profile);
				SiHwProfile.createHwProfile(fullname, devs, port);
			}
			catch (Exception exc) {
				System.Diagnostics.Trace.WriteLine("SiSAHwProfile::createProfile exception: " + exc.ToString());
				errorString = exc.Message;
				ret = false;
			}
			return ret;
		}
		
		/// <summary>
		/// Outputs are preset so they hold defaults on failure, with "?" for the addresses. Fewer
		/// than two devices counts as a failure, and any extra devices are ignored.
		/// </summary>
		public bool readProfile(string profile, out int port, out string digitizerName, out string digitizerAddress, out string dcName, out string dcAddress, out string errorString) {
			bool ret = true;
			errorString = "";
			digitizerAddress = "?";
			dcAddress = "?";
			digitizerName = "";
			dcName ="";
			port = 0;
			try {
				SiDeviceProfile[] devs;
				string fullname = makeFullName(profile);
				SiHwProfile.readProfile(fullname, out devs, out port);
				if (devs.Length < 2) {
					errorString = "Missing device configuration";
					System.Diagnostics.Trace.WriteLine("SiSAHwProfile::readProfile failed: " + errorString);
					ret = false;
				}
				else {
					dcName = devs[0].name;
					dcAddress = devs[0].address;
					digitizerName = devs[1].name;
					digitizerAddress = devs[1].address;
				}
			}
			catch (Exception exc) {
				System.Diagnostics.Trace.WriteLine("SiSAHwProfile::readProfile exception: " + exc.ToString());
				errorString = exc.Message;
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// The whole file is deserialized, but only the port is kept, so the device count is not
		/// checked.
		/// </summary>
		public bool readProfilePort(string profile, out int port, out string errorString) {
			bool ret = true;
			errorString = "";
			port = 0;
			try {
				SiDeviceProfile[] devs;
				string fullname = makeFullName(profile);
				SiHwProfile.readProfile(fullname, out devs, out port);
			}
			catch (Exception exc) {
				System.Diagnostics.Trace.WriteLine("SiSAHwProfile::readProfilePort exception: " + exc.ToString());
				errorString = exc.Message;
				ret = false;
			}
			return ret;
		}
		
		
		/// <summary>
		/// File.Delete does not fail on a missing file; other failures are only traced.
		/// </summary>
		public void deleteProfile(string profile) {
			try {
				string fullname = makeFullName(profile);
				File.Delete(fullname);
			}
			catch (Exception exc) {
				System.Diagnostics.Trace.WriteLine("SiSAHwProfile::deleteProfile exception: " + exc.ToString());
			}
		}
	}
}
