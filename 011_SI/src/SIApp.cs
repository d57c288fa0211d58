/*
 * Entry point: takes the profile name from the command line, defaulting to "SA1", and reads that
 * profile's port. It then initializes the hardware DLL, arranges for the DLL to be terminated when
 * the application exits, and runs FormMain.
 */
using System;
using System.Windows.Forms;
using SIUtils;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;

namespace SI
{
	public class SIApp
	{
        [STAThreadAttribute]
        private static void Main(string[] Args)
		{
            string profileName = "SA1";
            int profilePort = SiHwProfile.defaultPort;

            SiSAHwProfile profile = new SiSAHwProfile(false);

            Arguments CommandLine = new Arguments(Args);

            // The "profile" argument replaces the default name after trimming surrounding
            // whitespace.
            if (CommandLine["profile"] != null)
            {
                profileName = CommandLine["profile"].Trim();
            }

            string errors;

            // Stops before the hardware DLL is initialized, so Shutdown has nothing to undo.
            if (!profile.readProfilePort(profileName, out profilePort, out errors))
            {
                MessageBox.Show("Failed loading profile: " + profileName + "\r\n" + errors, "Initialization Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SIHADS.SIHardwareControlFactory._dll_initialize();

            // Registered before Run, so _dll_terminate also runs when FormMain calls
            // Application.Exit.
            Application.ApplicationExit += new EventHandler(Shutdown);
            Application.Run(new FormMain(profileName, profilePort));
        }

		private static void Shutdown(object sender, EventArgs e)
		{
			SIHADS.SIHardwareControlFactory._dll_terminate();
		}
	}

}
