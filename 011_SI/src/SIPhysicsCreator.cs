/*
 * Connects the hardware for a named profile and publishes a physics server over remoting.
 * StartSIServer constructs the control factory and retries connect while the user chooses Retry.
 * It then builds a PhysicsServer from the factory's request builders, initializes it and marshals
 * it under the interface's full type name. Dispose stops the server and closes the factory, once.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace SI
{
	public class SIPhysicsCreator
	{

		// Hardware control for physics library
		private SIHADS.SIHardwareControlFactory m_controlFactory = null;
		private Agilent.Physics.PhysicsServer m_server = null;
		private bool disposed = false;

        /// <summary>
        /// Returns true only after the server has been marshalled. Every failure path shows a
        /// dialog to parentForm and returns false, which FormMain treats as a reason to exit.
        /// </summary>
        public bool StartSIServer(Form parentForm, string profileName) 
		{
            bool ok = false;
			try
			{
                m_controlFactory = new SIHADS.SIHardwareControlFactory();

                bool initComplete = false;
                string errorMessage = "No connection";
                DialogResult ret;


                // construct must run before connect, which loops until the connection succeeds or
                // the user gives up.
                m_controlFactory.construct(profileName);

                // Only cntStatusOk ends the loop with success. Failed and DeviceAngry loop again
                // when the user picks Retry. A status not listed in the switch also falls through
                // and connects again.
                while (!initComplete)
                {
                    SIHADS.ConnectionStatus result = m_controlFactory.connect(out errorMessage);

                    switch (result)
                    {
                        case SIHADS.ConnectionStatus.cntStatusOk:
                            initComplete = true;
                            break;
                        case SIHADS.ConnectionStatus.cntStatusFailed:
                            ret = MessageBox.Show(parentForm, "Unable to open: " + errorMessage + "\r\nCheck Device power and " + "connections\r\n\r\n" + "Retry?", "Device Connection Failure", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
                            if (ret != DialogResult.Retry)
                                return false;
                            break;
                        case SIHADS.ConnectionStatus.cntStatusDeviceAngry:
                            ret = MessageBox.Show(parentForm, "Unable to finish initializing: " + errorMessage + "\r\nCheck Device power and " + "connections\r\n\r\n" + "Retry?", "Device Connection Failure", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
                            if (ret != DialogResult.Retry)
                                return (false);
                            break;
                        // A wrong or missing device and a bad profile are not retried, because
                        // reconnecting would not change the outcome.
                        case SIHADS.ConnectionStatus.cntStatusInvalidDeviceType:
                            MessageBox.Show(parentForm, "The VISA Address for " + errorMessage + ",\r\nIs incorrect and is connecting to an other instrument" + "\r\nCheck Device Profile", "Incorrct Device found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        case SIHADS.ConnectionStatus.cntStatusMissingDevice:
                            MessageBox.Show(parentForm, "Could not initialize devices: " + errorMessage, "Initialization Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        case SIHADS.ConnectionStatus.cntStatusInvalidProfile:
                            MessageBox.Show(parentForm, "Failed loading profile: " + profileName + "\r\n" + errorMessage, "Initialization Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                    }
                }

                // Create sa physics
                Hashtable builders = m_controlFactory.getRequestBuilders();

                // Create sa physics engine
                m_server = new Agilent.Physics.PhysicsServer(builders);
                // Init runs before Marshal, so clients only reach a server that is already
                // initialized.
                m_server.Init();

                // The object URI is the full type name of IPhysicsServer; clients address that
                // name on the channel registered by FormMain.
                System.Runtime.Remoting.RemotingServices.Marshal(m_server, typeof(Agilent.Physics.IPhysicsServer).ToString());

                ok = true;
			}
			catch (Exception ex)
			{
				// Any exception while constructing, connecting or publishing ends start-up with a
				// fatal-error dialog.
				MessageBox.Show(parentForm, "Unable to initialize system:\r\n" + ex.Message + "\r\n\r\n" + "The application will now end", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
			}
            return ok;
		}

		/// <summary>
		/// Clean up any internal objects.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
			Dispose(true);
		}

		/// <summary>
		/// The disposed flag makes later calls do nothing. An exception from Stop is swallowed so
		/// the control factory is still closed.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing && !this.disposed)
			{
                if (m_server != null)
                {
                    try
                    {
                        m_server.Stop();
                    }
                    catch (Exception)
                    {
                    }
                }

				if( m_controlFactory != null) 
				{
					m_controlFactory.close();
				}

				this.disposed = true;
			}
		}

		#region Constructors/Descructor

		/// <summary>
		/// Does nothing; the factory and server are created in StartSIServer.
		/// </summary>
		public  SIPhysicsCreator()
		{
		}

		#endregion
	}
}
