namespace SIMngr 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for FormEditProfile.
	/// </summary>
	public class FormEditProfile : System.Windows.Forms.Form {

		/// <summary>
		/// Set by every text box TextChanged handler and by new-file mode; when true, Cancel
		/// prompts to save instead of closing.
		/// </summary>
		private bool          fileModified  = false;
		/// <summary>
		/// True when creating a profile: the name becomes editable and doSave checks for an
		/// existing profile with that name.
		/// </summary>
		private bool          newFileMode   = false;
		/// <summary>
		/// Only showTab == 1 selects the Server Settings tab on load; any other value leaves the
		/// first tab selected.
		/// </summary>
		private int           startTab      = 0;
		private SIUtils.SiSAHwProfile hwProfile = new SIUtils.SiSAHwProfile(false);

		/// <summary>
		/// Replaced with the text box value in doSave before the profile is written, so after an OK
		/// result it holds the saved name.
		/// </summary>
		public  string profileName;
		private System.Windows.Forms.Label labelDig;
		private System.Windows.Forms.TextBox textBoxDigitizer;
		private System.Windows.Forms.TextBox textBoxDC;
		private System.Windows.Forms.Label labelDC;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TextBox textBoxServerPort;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxProfile;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageConnections;
		private System.Windows.Forms.TabPage tabPageServer;
		private System.Windows.Forms.Button buttonDigFind;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBoxDC;
		private System.Windows.Forms.Button buttonDCFind;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label labelServerPort;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.GroupBox groupBoxDC;
		private System.Windows.Forms.GroupBox groupBoxDigitizer;

		public FormEditProfile(bool newMode, string profileToEdit, int showTab) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			profileName = profileToEdit;
			newFileMode = newMode;
			if (showTab == 1) {
				startTab = 1;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormEditProfile));
			this.textBoxDigitizer = new System.Windows.Forms.TextBox();
			this.textBoxDC = new System.Windows.Forms.TextBox();
			this.labelDig = new System.Windows.Forms.Label();
			this.labelDC = new System.Windows.Forms.Label();
			this.textBoxServerPort = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBoxDC = new System.Windows.Forms.GroupBox();
			this.buttonDCFind = new System.Windows.Forms.Button();
			this.pictureBoxDC = new System.Windows.Forms.PictureBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.textBoxProfile = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageConnections = new System.Windows.Forms.TabPage();
			this.groupBoxDigitizer = new System.Windows.Forms.GroupBox();
			this.buttonDigFind = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabPageServer = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelServerPort = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBoxDC.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageConnections.SuspendLayout();
			this.groupBoxDigitizer.SuspendLayout();
			this.tabPageServer.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxDigitizer
			// 
			this.textBoxDigitizer.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.textBoxDigitizer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.textBoxDigitizer.Location = new System.Drawing.Point(176, 24);
			this.textBoxDigitizer.Name = "textBoxDigitizer";
			this.textBoxDigitizer.Size = new System.Drawing.Size(282, 20);
			this.textBoxDigitizer.TabIndex = 0;
			this.textBoxDigitizer.Text = "TCPIP0::x.x.x.x::inst0::INSTR";
			this.textBoxDigitizer.TextChanged += new System.EventHandler(this.textBoxDigitizer_TextChanged);
			// 
			// textBoxDC
			// 
			this.textBoxDC.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.textBoxDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.textBoxDC.Location = new System.Drawing.Point(176, 24);
			this.textBoxDC.Name = "textBoxDC";
			this.textBoxDC.Size = new System.Drawing.Size(282, 20);
			this.textBoxDC.TabIndex = 1;
			this.textBoxDC.Text = "TCPIP0::x.x.x.x::inst0::INSTR";
			this.textBoxDC.TextChanged += new System.EventHandler(this.textBoxDC_TextChanged);
			// 
			// labelDig
			// 
			this.labelDig.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelDig.Location = new System.Drawing.Point(88, 24);
			this.labelDig.Name = "labelDig";
			this.labelDig.Size = new System.Drawing.Size(80, 20);
			this.labelDig.TabIndex = 2;
			this.labelDig.Text = "VISA Address:";
			this.labelDig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDC
			// 
			this.labelDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelDC.Location = new System.Drawing.Point(88, 24);
			this.labelDC.Name = "labelDC";
			this.labelDC.Size = new System.Drawing.Size(80, 20);
			this.labelDC.TabIndex = 3;
			this.labelDC.Text = "VISA Address:";
			this.labelDC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxServerPort
			// 
			this.textBoxServerPort.Location = new System.Drawing.Point(184, 24);
			this.textBoxServerPort.Name = "textBoxServerPort";
			this.textBoxServerPort.Size = new System.Drawing.Size(136, 20);
			this.textBoxServerPort.TabIndex = 4;
			this.textBoxServerPort.Text = "3757";
			this.textBoxServerPort.TextChanged += new System.EventHandler(this.textBoxServerPort_TextChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.buttonOK.Location = new System.Drawing.Point(328, 256);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "Save";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBoxDC
			// 
			this.groupBoxDC.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBoxDC.Controls.Add(this.buttonDCFind);
			this.groupBoxDC.Controls.Add(this.pictureBoxDC);
			this.groupBoxDC.Controls.Add(this.labelDC);
			this.groupBoxDC.Controls.Add(this.textBoxDC);
			this.groupBoxDC.Location = new System.Drawing.Point(8, 96);
			this.groupBoxDC.Name = "groupBoxDC";
			this.groupBoxDC.Size = new System.Drawing.Size(466, 80);
			this.groupBoxDC.TabIndex = 8;
			this.groupBoxDC.TabStop = false;
			this.groupBoxDC.Text = "Down Converter - N8201A";
			// 
			// buttonDCFind
			// 
			this.buttonDCFind.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.buttonDCFind.Location = new System.Drawing.Point(370, 48);
			this.buttonDCFind.Name = "buttonDCFind";
			this.buttonDCFind.Size = new System.Drawing.Size(88, 23);
			this.buttonDCFind.TabIndex = 5;
			this.buttonDCFind.Text = "Test Address";
			this.buttonDCFind.Click += new System.EventHandler(this.buttonDCFind_Click);
			// 
			// pictureBoxDC
			// 
			this.pictureBoxDC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxDC.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDC.Image")));
			this.pictureBoxDC.Location = new System.Drawing.Point(8, 24);
			this.pictureBoxDC.Name = "pictureBoxDC";
			this.pictureBoxDC.Size = new System.Drawing.Size(64, 48);
			this.pictureBoxDC.TabIndex = 4;
			this.pictureBoxDC.TabStop = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.buttonCancel.Location = new System.Drawing.Point(416, 256);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// textBoxProfile
			// 
			this.textBoxProfile.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.textBoxProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.textBoxProfile.Location = new System.Drawing.Point(96, 8);
			this.textBoxProfile.Name = "textBoxProfile";
			this.textBoxProfile.Size = new System.Drawing.Size(400, 20);
			this.textBoxProfile.TabIndex = 10;
			this.textBoxProfile.Text = "";
			this.textBoxProfile.TextChanged += new System.EventHandler(this.textBoxProfile_TextChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.TabIndex = 11;
			this.label1.Text = "Profile Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tabControl1.Controls.Add(this.tabPageConnections);
			this.tabControl1.Controls.Add(this.tabPageServer);
			this.tabControl1.Location = new System.Drawing.Point(8, 32);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(488, 216);
			this.tabControl1.TabIndex = 12;
			// 
			// tabPageConnections
			// 
			this.tabPageConnections.Controls.Add(this.groupBoxDigitizer);
			this.tabPageConnections.Controls.Add(this.groupBoxDC);
			this.tabPageConnections.Location = new System.Drawing.Point(4, 22);
			this.tabPageConnections.Name = "tabPageConnections";
			this.tabPageConnections.Size = new System.Drawing.Size(480, 190);
			this.tabPageConnections.TabIndex = 0;
			this.tabPageConnections.Text = "Connections";
			// 
			// groupBoxDigitizer
			// 
			this.groupBoxDigitizer.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBoxDigitizer.Controls.Add(this.buttonDigFind);
			this.groupBoxDigitizer.Controls.Add(this.pictureBox1);
			this.groupBoxDigitizer.Controls.Add(this.labelDig);
			this.groupBoxDigitizer.Controls.Add(this.textBoxDigitizer);
			this.groupBoxDigitizer.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDigitizer.Name = "groupBoxDigitizer";
			this.groupBoxDigitizer.Size = new System.Drawing.Size(466, 80);
			this.groupBoxDigitizer.TabIndex = 6;
			this.groupBoxDigitizer.TabStop = false;
			this.groupBoxDigitizer.Text = "Digitizer - N8221A";
			// 
			// buttonDigFind
			// 
			this.buttonDigFind.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.buttonDigFind.Location = new System.Drawing.Point(370, 48);
			this.buttonDigFind.Name = "buttonDigFind";
			this.buttonDigFind.Size = new System.Drawing.Size(88, 23);
			this.buttonDigFind.TabIndex = 1;
			this.buttonDigFind.Text = "Test Address";
			this.buttonDigFind.Click += new System.EventHandler(this.buttonDigFind_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 40);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// tabPageServer
			// 
			this.tabPageServer.Controls.Add(this.groupBox3);
			this.tabPageServer.Location = new System.Drawing.Point(4, 22);
			this.tabPageServer.Name = "tabPageServer";
			this.tabPageServer.Size = new System.Drawing.Size(480, 190);
			this.tabPageServer.TabIndex = 1;
			this.tabPageServer.Text = "Server Settings";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.pictureBox2);
			this.groupBox3.Controls.Add(this.labelServerPort);
			this.groupBox3.Controls.Add(this.button1);
			this.groupBox3.Controls.Add(this.textBoxServerPort);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(424, 64);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Physics Server Settings";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.White;
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(16, 24);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(34, 30);
			this.pictureBox2.TabIndex = 8;
			this.pictureBox2.TabStop = false;
			// 
			// labelServerPort
			// 
			this.labelServerPort.Location = new System.Drawing.Point(64, 24);
			this.labelServerPort.Name = "labelServerPort";
			this.labelServerPort.Size = new System.Drawing.Size(112, 23);
			this.labelServerPort.TabIndex = 7;
			this.labelServerPort.Text = "Physics Server Port:";
			this.labelServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(336, 24);
			this.button1.Name = "button1";
			this.button1.TabIndex = 6;
			this.button1.Text = "Set Default";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// FormEditProfile
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(504, 283);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxProfile);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormEditProfile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Agilent SI Profile Editor";
			this.Load += new System.EventHandler(this.FormEditProfile_Load);
			this.groupBoxDC.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageConnections.ResumeLayout(false);
			this.groupBoxDigitizer.ResumeLayout(false);
			this.tabPageServer.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prefixes "*" when there are unsaved edits, e.g. "Lab1" modified gives "*Lab1 - Agilent
		/// SI Profile Editor".
		/// </summary>
		private void setTitle()
		{
			if (this.fileModified)
				this.Text = "*"+this.profileName+" - Agilent SI Profile Editor";
			else
				this.Text = this.profileName+" - Agilent SI Profile Editor";
 
		}

		private bool hasInvalidField() 
		{
			// Only empty strings count as invalid; the port's numeric form is checked later in
			// doSave.
			bool fieldInvalid = textBoxDigitizer.Text == String.Empty ||
				textBoxDC.Text == String.Empty || 
				textBoxServerPort.Text == String.Empty ||
				textBoxProfile.Text == String.Empty;

			return fieldInvalid;
		}

		private void FormEditProfile_Load(object sender, System.EventArgs e) {
			int port;
			string digVisa = null,
				   dcVisa  = null,
      			   id1Name = null, id2Name = null, 
				   errorStr = null;

			if(startTab == 1) tabControl1.SelectedTab = tabPageServer;

			// The default port is written first so a new profile starts with it; an existing
			// profile's port replaces it below.
			port = SIUtils.SiHwProfile.defaultPort;
			textBoxServerPort.Text = port.ToString();
						
			if (!newFileMode) { // Loading existing profile.
				port = 0;
				this.textBoxProfile.ReadOnly = true;
				this.textBoxProfile.Text = profileName;
				if (hwProfile.readProfile(profileName, out port, out id1Name, out digVisa, out id2Name, out dcVisa, out errorStr)) {
					this.textBoxDigitizer.Text = digVisa;
					this.textBoxDC.Text = dcVisa;
					this.textBoxServerPort.Text = port.ToString();

					// Needed because assigning the text boxes above fired their TextChanged
					// handlers and set the flag; without the reset, Cancel would prompt on an
					// unchanged profile. If the read fails, the flag stays true.
					this.fileModified = false;    //Since file value determines if save happens
				} else {
					MessageBox.Show(this,errorStr,"Error Readig Profile",MessageBoxButtons.OK,MessageBoxIcon.Error);
					System.Diagnostics.Trace.WriteLine(errorStr);
				}
			}
			else { // Creating new profile
				// A new profile counts as unsaved, so Cancel always offers to save it.
				this.fileModified = true; //Since file value determines if save happens
				this.textBoxProfile.ReadOnly = false;
				this.textBoxProfile.Text = hwProfile.autoName();

			}
		}

		private void doSave() 
		{
			// Checks run in order: empty fields, overwrite confirmation in new mode, port parse,
			// then the write; each failure returns early with DialogResult None.
			if (hasInvalidField()) {
				MessageBox.Show(this,"Please fill in all information",
					"Profile missing information",
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				// DialogResult.None keeps the dialog open.
				this.DialogResult = DialogResult.None;
				return;
			}

			this.profileName = textBoxProfile.Text;

			if (newFileMode)
				if (hwProfile.profileExists(this.profileName)) {
					// Only Cancel aborts; OK falls through and the existing profile is overwritten
					// by createProfile.
					DialogResult answer = MessageBox.Show(this,"Do you want to overwrite the existing profile: "+profileName+" ?","Profile already exists",MessageBoxButtons.OKCancel,MessageBoxIcon.Error);
					if (answer == DialogResult.Cancel) {
						this.DialogResult = DialogResult.None;
						return;
					}
				}
			

			string errorStr = null;

			int port;
			// "3757" parses to 3757; text such as "37a7" fails and keeps the dialog open.
			if (!Int32.TryParse(this.textBoxServerPort.Text, out port)) {
				MessageBox.Show(this,"Please enter a valid server port",
					"Profile missing information",
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.DialogResult = DialogResult.None;
				return;
			}
			if (!hwProfile.createProfile(profileName, port, textBoxDigitizer.Text, textBoxDC.Text, out errorStr)) {
				System.Diagnostics.Trace.WriteLine(errorStr);
				MessageBox.Show(this,errorStr,"Error saving profile",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}			
			// Setting OK closes the modal dialog with a success result.
			this.DialogResult = DialogResult.OK;
		}

		private void buttonOK_Click(object sender, System.EventArgs e) {
			doSave();
		}

		private void textBoxDC_TextChanged(object sender, System.EventArgs e) {
			this.fileModified = true;
		}

		private void textBoxDigitizer_TextChanged(object sender, System.EventArgs e) {
			this.fileModified = true;
		}

		private void textBoxServerPort_TextChanged(object sender, System.EventArgs e) {
			this.fileModified = true;		
		}

		private void textBoxProfile_TextChanged(object sender, System.EventArgs e) {
			this.fileModified = true;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			if (this.fileModified) {
				// Yes falls through to doSave, which may itself set None and keep the dialog open
				// if saving fails.
				DialogResult result = MessageBox.Show(this,"Do you want to save the changes to this profile?",this.Text,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Error);
				if (result == DialogResult.Cancel) {
					this.DialogResult = DialogResult.None;
					return;
				}
				if (result == DialogResult.No) {
					this.DialogResult = DialogResult.Cancel;	
					return;
				}

				doSave();
			}
			else
				this.DialogResult = DialogResult.Cancel;
		}

		private void buttonDCFind_Click(object sender, System.EventArgs e) {
			this.testConnect(this.textBoxDC.Text, false);
		}

		private void buttonDigFind_Click(object sender, System.EventArgs e) {
			this.testConnect(this.textBoxDigitizer.Text, true);
		}

		private void button1_Click(object sender, System.EventArgs e) {
			// Writing the text fires textBoxServerPort_TextChanged, so restoring the default also
			// marks the profile modified.
			int port = SIUtils.SiHwProfile.defaultPort;
			this.textBoxServerPort.Text = port.ToString();
		}

		/// <summary>
		/// Opens the address, sends an identity query, and matches the reply against the model
		/// string for the chosen device; each outcome is reported in a message box, and the session
		/// is closed after every branch.
		/// </summary>
		private void testConnect(string visaAddress, bool isDigitizer) {
			VALMEDOR.SIVisaTestConnection visa = new VALMEDOR.SIVisaTestConnection();
			if (visa.open(visaAddress)) { // A device accepted a connection
				// Initial text kept if the id call leaves the reference unchanged.
				string id = "Can't connect";
				if(visa.id(ref id)) { // If returned a proper ID
					if(isDigitizer) {
						// IndexOf returns -1 when the model string is absent, so any reply
						// containing "N8221" counts as a match.
						if(id.IndexOf("N8221")!=-1) { //it's a digitizer
							MessageBox.Show(this, "Digitizer found!\n"+id, "Device found", MessageBoxButtons.OK, MessageBoxIcon.Information);
						} else {
							MessageBox.Show(this, "A supported digitizer was not found was not found at this address\n*IDN? found: "+id, "Wrong device found", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else {
						if(id.IndexOf("N8201")!=-1) { //it's a DC
							MessageBox.Show(this,"Down Converter found!\n"+id, "Device found", MessageBoxButtons.OK, MessageBoxIcon.Information);
						} else {
							MessageBox.Show(this,"A supported Down Converter was not found at this address\n*IDN? found: "+id, "Wrong device found", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
				else {
					MessageBox.Show(this, "*IDN? query did not get a response from: "+visaAddress, "No response from this address", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else {
				MessageBox.Show(this, "Unable to open a connection to: "+visaAddress, "Can't connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			visa.close();
		}
	}
}
