/*
 * Runs a small status window for a remoting physics server and drives its start-up. When the form
 * loads, a one-shot timer runs PerformDelayStartup on a pool thread. That method sets remoting
 * lease defaults, registers a TCP channel on the profile port, starts the server through
 * SIPhysicsCreator and subscribes to StatusReporter. It then builds three alignment requests and
 * starts the first one. Each Complete event is posted to the window thread and starts the next
 * request, with initAlignCount as the step counter. Label updates and alignment stepping are
 * serialized on m_lockobject; Closing removes the status subscription and Dispose releases the
 * creator once.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using SIUtils;
using System.Threading;
using Agilent.Physics;
using Agilent.SAPhysics.Alignment;

namespace SI
{
	public class FormMain : Form
	{
                    /// The name of the SA Profile to use 
    
        private string profileName = "SA1";
        /// <summary>
        /// Starts at the shared default but is replaced by the constructor argument; the same port
        /// is used for the TCP channel and the request factory.
        /// </summary>
        private int profilePort = SiHwProfile.defaultPort;

	    /// <summary>
	    /// Created in createAlignmentRequests against localHost on profilePort, so the requests are
	    /// sent to the server this process publishes.
	    /// </summary>
	    private Agilent.Physics.PhysicsRequestFactory m_requestFactory;

        /// <summary>
        /// Kept so FormMain_Closing can remove the exact delegate instance that PerformDelayStartup
        /// added.
        /// </summary>
        private StatusReporter.__Delegate_OnStatusUpdate m_StatusUpdate;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Owns the hardware connection and the published server; released in Dispose.
        /// </summary>
        private SIPhysicsCreator si = new SIPhysicsCreator();
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAlignStatus;
        private System.Windows.Forms.Label labelServerStatus;
        private System.Windows.Forms.Label labelSIServer;
        /// <summary>
        /// The three requests run in the order DC, digitizer, flatness; all three are null until
        /// createAlignmentRequests succeeds.
        /// </summary>
        private Agilent.SAPhysics.Alignment.AlignmentRequest alignmentDCRequest = null;
        private Agilent.SAPhysics.Alignment.AlignmentRequest alignmentDigitizerRequest = null;
        private Agilent.SAPhysics.Alignment.AlignmentRequest alignmentDigitizerFlatness = null;
        /// <summary>
        /// Shown in the final server status; stays "localhost" if the DNS lookup throws or returns
        /// an empty name.
        /// </summary>
        private string hostName = "localhost";
        /// <summary>
        /// Index of the next alignment to start: 0 is DC, 1 is digitizer, 2 is flatness, and 3
        /// means all three have been started.
        /// </summary>
        private int initAlignCount = 0;
        private readonly object m_lockobject = new object();
        /// <summary>
        /// Makes sure si is disposed only once even if Dispose(true) is called again.
        /// </summary>
        private bool m_AlreadyShutdown = false;
        /// <summary>
        /// Holds the timer in a field so it is not garbage-collected before it fires.
        /// </summary>
        System.Threading.Timer m_alarmClock = null;

        public FormMain(string name, int port)
		{
            profileName = name;
            profilePort = port;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			try
			{
				// Any lookup failure is swallowed, leaving the default host name in place.
				string hostname = Dns.GetHostName();
				if (hostname != string.Empty)
				{
					hostName = hostname;
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                // Ensure main thread has finished the closing process 
                // before allowing actual disposal
                lock(this)
                {
                    // Releases the creator only on an explicit dispose, and only the first time.
                    if( disposing && !m_AlreadyShutdown) 
                    {
                        si.Dispose();
                        m_AlreadyShutdown = true;
                    }
                }
            }
            finally
            {
                // Runs even if si.Dispose throws, so the form's own resources are still released.
                base.Dispose( disposing );
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelSIServer = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelAlignStatus = new System.Windows.Forms.Label();
			this.labelServerStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(72, 88);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// labelSIServer
			// 
			this.labelSIServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelSIServer.Location = new System.Drawing.Point(96, 16);
			this.labelSIServer.Name = "labelSIServer";
			this.labelSIServer.Size = new System.Drawing.Size(96, 24);
			this.labelSIServer.TabIndex = 8;
			this.labelSIServer.Text = "SI Server:";
			this.labelSIServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(96, 56);
			this.label2.Name = "label2";
			this.label2.TabIndex = 9;
			this.label2.Text = "Alignment Status:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAlignStatus
			// 
			this.labelAlignStatus.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelAlignStatus.BackColor = System.Drawing.Color.Gainsboro;
			this.labelAlignStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAlignStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelAlignStatus.Location = new System.Drawing.Point(200, 56);
			this.labelAlignStatus.Name = "labelAlignStatus";
			this.labelAlignStatus.Size = new System.Drawing.Size(256, 23);
			this.labelAlignStatus.TabIndex = 10;
			this.labelAlignStatus.Text = "Initializing...";
			this.labelAlignStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelServerStatus
			// 
			this.labelServerStatus.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labelServerStatus.BackColor = System.Drawing.Color.Gainsboro;
			this.labelServerStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelServerStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelServerStatus.Location = new System.Drawing.Point(200, 16);
			this.labelServerStatus.Name = "labelServerStatus";
			this.labelServerStatus.Size = new System.Drawing.Size(256, 23);
			this.labelServerStatus.TabIndex = 13;
			this.labelServerStatus.Text = "Initializing...";
			this.labelServerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(466, 103);
			this.Controls.Add(this.labelServerStatus);
			this.Controls.Add(this.labelAlignStatus);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelSIServer);
			this.Controls.Add(this.pictureBox1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "Agilent SI Spectrum Analyzer Server 1.1";
            this.Load += new System.EventHandler(this.FormMain_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Subscribed to BaseComplete of every alignment request; it takes no action.
        /// </summary>
        public void evAlignmentAborted(object sender, object args)
        {

        }

        /// <summary>
        /// Alignment completion can be raised off the window thread, so the work is posted with
        /// BeginInvoke. Any exception, such as from a destroyed window handle, is swallowed. msvc
        /// arrives as object and is matched to the CompleteEventArgs parameter when the delegate is
        /// invoked.
        /// </summary>
        public void evAlignmentComplete(object sender, object msvc)
        {
            try
            {
                UpdateAlignStartUiDelegate myUpdateAlignStartUiDelegate = new UpdateAlignStartUiDelegate(UpdateAlignStartUi);
                string name = sender.ToString();
                this.BeginInvoke(myUpdateAlignStartUiDelegate, new object[] { msvc, name });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A non-empty ResultInformation counts as a failure: the error is shown and
        /// RunNextAlignment is not called, so the remaining alignments in the chain do not start.
        /// </summary>
        public void UpdateAlignStartUi(Agilent.SAPhysics.Alignment.CompleteEventArgs msvc, string name)
        {
            string mText;
            string txt;
            lock (m_lockobject)
            {
                if (msvc.ResultInformation.Length > 0)
                {
                    // Prefers the first result's OptionalText and falls back to its Text when that
                    // is empty.
                    mText = msvc.ResultInformation[0].OptionalText;
                    if (mText == string.Empty)
                    {
                        mText = msvc.ResultInformation[0].Text;
                    }
                    txt = mText + ".\r\n" + "Please check connections\r\n" + "Alignment can be run again from any connected client";
                    MessageBox.Show(this, txt, "Startup Alignment Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    RunNextAlignment(false);
                }
            }
        }


        private delegate void UpdateAlignStartUiDelegate(Agilent.SAPhysics.Alignment.CompleteEventArgs msvc, string alignmentName);

        /// <summary>
        /// Step machine for the start-up alignments. Example: restart=true sets the counter to 0.
        /// If DC is not required, the counter becomes 1 and the recursive call starts the digitizer
        /// (counter 2). Its completion calls back here and starts flatness (counter 3). The next
        /// completion matches no branch, so the chain ends.
        /// </summary>
        private void RunNextAlignment(bool restart)
        {
            if (restart)
            {
                initAlignCount = 0;
            }

            if (initAlignCount == 0)
            {
                // Built from the current time and a five-element temperature array for the
                // AlignmentRequired check.
                TimeTemperatureStamp stamp = new TimeTemperatureStamp();
                stamp.Time = DateTime.Now;
                stamp.Temperature = new double[5];

                if (alignmentDCRequest.AlignmentRequired(stamp))
                {
                    // The counter moves on before Process, so the completion callback that reaches
                    // RunNextAlignment starts the following step.
                    initAlignCount++;
                    alignmentDCRequest.Process();
                }
                else
                {
                    initAlignCount++;
                    // A DC alignment that is not required is skipped, and the digitizer alignment
                    // starts at once.
                    RunNextAlignment(false);
                }
            }
            else if (initAlignCount == 1)
            {
                initAlignCount++;
                alignmentDigitizerRequest.Process();
            }
            else if (initAlignCount == 2)
            {
                initAlignCount++;
                alignmentDigitizerFlatness.Process();
            }
        }

        private delegate void UpdateUiDelegate();
        /// <summary>
        /// Runs on the window thread through s_OnStatusUpdate. Aligning takes priority over
        /// "required", and "OK" is shown only when neither applies.
        /// </summary>
        public void UpdateUi()
        {
            try
            {
                lock (m_lockobject)
                {
                    StatusReporter reporter = StatusReporter.Instance;
                    bool aligning = reporter.GetAligning();
                    if (aligning)
                    {
                        labelAlignStatus.Text = "Performing Alignments";
                        labelAlignStatus.BackColor = System.Drawing.Color.Cyan;
                    }
                    else if (reporter.GetAlignmentRequired())
                    {
                        labelAlignStatus.Text = "Alignment Required";
                        labelAlignStatus.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        labelAlignStatus.Text = "OK";
                        labelAlignStatus.BackColor = System.Drawing.Color.LightGreen;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message);
            }
        }

        private delegate void UpdateServerStatusDelegate(string status, System.Drawing.Color color);
        /// <summary>
        /// If called from another thread, it re-posts itself to the window thread and returns, so
        /// the label is only set when InvokeRequired is false.
        /// </summary>
        public void UpdateServerStatus(string status, System.Drawing.Color color)
        {
            // The start-up runs on a timer thread; the label is set on the window's own thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateServerStatusDelegate(this.UpdateServerStatus), new object[] { status, color });
                return;
            }
            try
            {
                lock (m_lockobject)
                {
                    labelServerStatus.Text = status;
                    labelServerStatus.BackColor = color;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message);
            }
        }

        /// <summary>
        /// Handler for StatusReporter updates; it posts UpdateUi with BeginInvoke so the reporter's
        /// thread does not wait on the window.
        /// </summary>
        private void s_OnStatusUpdate()
        {
            UpdateUiDelegate myUpdateUiDelegate = new UpdateUiDelegate(this.UpdateUi);
            this.BeginInvoke(myUpdateUiDelegate);
        }

		/// <summary>
		/// Removes the handler so the reporter no longer posts updates to a closing form.
		/// </summary>
		private void FormMain_Closing(object sender, CancelEventArgs e)
		{
            StatusReporter reporter = StatusReporter.Instance;
            reporter.OnStatusUpdate -= m_StatusUpdate;
		}

        private void FormMain_Load(object sender, EventArgs e)
        {
            // create a timer
            TimerCallback timerDelegate = new TimerCallback(PerformDelayStartup);
            // A 1 ms due time with an Infinite period fires the callback once, so the window can
            // show before the slow start-up begins.
            m_alarmClock = new System.Threading.Timer(timerDelegate, null, 1, System.Threading.Timeout.Infinite);
        }

		private void PerformDelayStartup(Object StateInfo)
		{
            try
            {
                // These are process-wide lease defaults for objects marshalled later. A lease
                // lasts 10 s, each call extends it by 5 s, sponsors get 5 s to answer, and leases
                // are checked every half second.
                LifetimeServices.LeaseManagerPollTime = TimeSpan.FromSeconds(.5);
                LifetimeServices.LeaseTime = TimeSpan.FromSeconds(10);
                LifetimeServices.RenewOnCallTime = TimeSpan.FromSeconds(5);
                LifetimeServices.SponsorshipTimeout = TimeSpan.FromSeconds(5);

                // Holds the channel's own settings; the next two hold the client and server binary
                // formatter settings.
                ListDictionary properties = new ListDictionary();
                ListDictionary ClientSinkProviderProperties = new ListDictionary();
                // The formatter takes only its own settings; "port" belongs to the channel.
                ListDictionary ServerSinkProviderProperties = new ListDictionary();


                // With custom errors off, remote callers receive full exception details instead of
                // a generic message.
                System.Runtime.Remoting.RemotingConfiguration.CustomErrorsEnabled(false);

                properties["port"] = profilePort;
                properties["typeFilterLevel"] = "Full";
                properties["includeVersions"] = "False";
                ClientSinkProviderProperties["includeVersions"] = "False";
                // Full filter level lets the server formatter deserialize every serializable type,
                // including object references and delegates passed by clients.
                ServerSinkProviderProperties["typeFilterLevel"] = "Full";
                ServerSinkProviderProperties["includeVersions"] = "False";

                TcpChannel channel = new TcpChannel(
                    properties,
                    new BinaryClientFormatterSinkProvider(
                        ClientSinkProviderProperties,
                        null),
                    new BinaryServerFormatterSinkProvider(
                        ServerSinkProviderProperties,
                        null)
                );

                // Registered before StartSIServer marshals the server, so the server can be
                // reached on profilePort once it is published.
                ChannelServices.RegisterChannel(channel);

                UpdateServerStatus("Connecting to instruments", System.Drawing.Color.Gainsboro);
                // StartSIServer shows its own error dialogs; a false result only needs the
                // application to end here.
                if (!si.StartSIServer(this, this.profileName))
                {
                    Application.Exit();
                    return;
                }

                StatusReporter reporter = StatusReporter.Instance;
                // Subscribes only after the server is up, so status updates refer to a running
                // server.
                m_StatusUpdate = new StatusReporter.__Delegate_OnStatusUpdate(this.s_OnStatusUpdate);
                reporter.OnStatusUpdate += m_StatusUpdate;

                UpdateServerStatus("Initializing", System.Drawing.Color.LightGreen);
                // The requests must exist before doAlignments, because RunNextAlignment uses all
                // three fields.
                if (!createAlignmentRequests())
                {
                    MessageBox.Show(this, "Unable To Initialize Alignments", "Unable To Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                // Only the first alignment starts here; later steps are driven by Complete events.
                if (!doAlignments())
                {
                    MessageBox.Show(this, "Unable To Start Alignments", "Unable To Initialize", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                // The final status shows where clients connect; for example, host "bench" and port
                // 5000 give "bench:5000".
                UpdateServerStatus(hostName + ":" + this.profilePort.ToString(), System.Drawing.Color.LightGreen);
            }
            catch (Exception e)
            {
                // Any start-up exception, such as a channel registration failure, shows a dialog
                // and ends the application.
                MessageBox.Show(this, e.Message, "Unable To Initialize SI Physics Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

   

        /// <summary>
        /// Returns false if any request throws or its Algorithm is not an AlignmentAlgorithm, and
        /// stops at the first such request. Each accepted request gets the same Complete and
        /// BaseComplete handlers, wrapped by the shims' Create methods.
        /// </summary>
        protected bool createAlignmentRequests()
        {
            try
            {
                m_requestFactory = new PhysicsRequestFactory("localHost", profilePort);

                alignmentDCRequest = (AlignmentRequest)m_requestFactory.ConstructAlignment("DownConverterSelfAlignment");
                if (!(alignmentDCRequest.Algorithm is AlignmentAlgorithm))
                    return false;
                alignmentDCRequest.Complete += EventShim.Create(new Agilent.SAPhysics.Alignment.CompleteEventHandler(this.evAlignmentComplete));
                alignmentDCRequest.BaseComplete += PhysicsResultShim.Create(new Agilent.Physics.BaseCompleteEventHandler(this.evAlignmentAborted));

                alignmentDigitizerRequest = (AlignmentRequest)m_requestFactory.ConstructAlignment("AbsoluteAmplitudeAlignment");
                if (!(alignmentDigitizerRequest.Algorithm is AlignmentAlgorithm))
                    return false;
                alignmentDigitizerRequest.Complete += EventShim.Create(new Agilent.SAPhysics.Alignment.CompleteEventHandler(this.evAlignmentComplete));
                alignmentDigitizerRequest.BaseComplete += PhysicsResultShim.Create(new Agilent.Physics.BaseCompleteEventHandler(this.evAlignmentAborted));

                alignmentDigitizerFlatness = (AlignmentRequest)m_requestFactory.ConstructAlignment("FlatnessAlignment");
                if(!(alignmentDigitizerFlatness.Algorithm is AlignmentAlgorithm))
                    return false;
                alignmentDigitizerFlatness.Complete += EventShim.Create(new Agilent.SAPhysics.Alignment.CompleteEventHandler(this.evAlignmentComplete));
                alignmentDigitizerFlatness.BaseComplete +=  PhysicsResultShim.Create(new Agilent.Physics.BaseCompleteEventHandler(this.evAlignmentAborted));
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Restarts the chain from step 0; only an exception raised while starting the first step
        /// (or the digitizer, if DC is skipped) is reported as false.
        /// </summary>
        protected bool doAlignments()
        {
            try
            {
                RunNextAlignment(true);
            }
            catch (Exception)
            {
                 return false;
            }
            return true;
        }
	}
}
