/*
 * Lists the saved hardware profiles in a drop-down, shows the selected one's server port, down
 * converter file and solver name, and lets the user create, edit or delete profiles and launch
 * SI.exe with the chosen one. On load the profile directory is ensured, then UpdateUI fills the
 * list. Selecting an entry raises SelectedIndexChanged, which runs UpdateSelectedProfile; that
 * reads the profile through updateProfileData and enables or disables the action buttons. New and
 * edit actions open FormEditProfile modally, and on OK the list is rebuilt with the name the
 * dialog reports selected.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SIUtils;

namespace SIMngr
{
	public class SIMngr : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.ComboBox comboBoxProfile;
		private System.Windows.Forms.LinkLabel linkLabelServerPort;
		private System.Windows.Forms.LinkLabel linkLabelDC;
		private System.Windows.Forms.LinkLabel linkLabelDigitizer;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.Label labelDC;
		private System.Windows.Forms.Label labelDig;
		private System.Windows.Forms.GroupBox groupBoxProfile;
		private System.Windows.Forms.PictureBox pictureBoxProfile;
		private System.Windows.Forms.Panel panelProfileSettings;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared by every handler: it supplies the profile directory, the list of profile names,
		/// and the read and delete operations.
		/// </summary>
		private SiSAHwProfile hwProfile = new SiSAHwProfile(true);

		public SIMngr()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SIMngr));
			this.btnConnect = new System.Windows.Forms.Button();
			this.comboBoxProfile = new System.Windows.Forms.ComboBox();
			this.panelProfileSettings = new System.Windows.Forms.Panel();
			this.labelPort = new System.Windows.Forms.Label();
			this.linkLabelServerPort = new System.Windows.Forms.LinkLabel();
			this.linkLabelDC = new System.Windows.Forms.LinkLabel();
			this.labelDC = new System.Windows.Forms.Label();
			this.linkLabelDigitizer = new System.Windows.Forms.LinkLabel();
			this.labelDig = new System.Windows.Forms.Label();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.groupBoxProfile = new System.Windows.Forms.GroupBox();
			this.pictureBoxProfile = new System.Windows.Forms.PictureBox();
			this.panelProfileSettings.SuspendLayout();
			this.groupBoxProfile.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxProfile
			// 
			this.comboBoxProfile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProfile.Location = new System.Drawing.Point(16, 32);
			this.comboBoxProfile.Name = "comboBoxProfile";
			this.comboBoxProfile.Size = new System.Drawing.Size(368, 21);
			this.comboBoxProfile.TabIndex = 2;
			this.comboBoxProfile.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnConnect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.btnConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnConnect.Location = new System.Drawing.Point(400, 16);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(104, 40);
			this.btnConnect.TabIndex = 1;
			this.btnConnect.Text = "&Start";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// panelProfileSettings
			// 
			this.panelProfileSettings.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelProfileSettings.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panelProfileSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelProfileSettings.Controls.Add(this.labelPort);
			this.panelProfileSettings.Controls.Add(this.linkLabelServerPort);
			this.panelProfileSettings.Controls.Add(this.linkLabelDC);
			this.panelProfileSettings.Controls.Add(this.labelDC);
			this.panelProfileSettings.Controls.Add(this.linkLabelDigitizer);
			this.panelProfileSettings.Controls.Add(this.labelDig);
			this.panelProfileSettings.Location = new System.Drawing.Point(8, 56);
			this.panelProfileSettings.Name = "panelProfileSettings";
			this.panelProfileSettings.Size = new System.Drawing.Size(368, 88);
			this.panelProfileSettings.TabIndex = 9;
			// 
			// labelPort
			// 
			this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.labelPort.Location = new System.Drawing.Point(8, 56);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(100, 16);
			this.labelPort.TabIndex = 5;
			this.labelPort.Text = "Server Port:";
			this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabelServerPort
			// 
			this.linkLabelServerPort.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.linkLabelServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linkLabelServerPort.Location = new System.Drawing.Point(120, 56);
			this.linkLabelServerPort.Name = "linkLabelServerPort";
			this.linkLabelServerPort.Size = new System.Drawing.Size(232, 16);
			this.linkLabelServerPort.TabIndex = 5;
			this.linkLabelServerPort.TabStop = true;
			this.linkLabelServerPort.Text = "1111";
			this.linkLabelServerPort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelServerPort_LinkClicked);
			// 
			// linkLabelDC
			// 
			this.linkLabelDC.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.linkLabelDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linkLabelDC.Location = new System.Drawing.Point(120, 32);
			this.linkLabelDC.Name = "linkLabelDC";
			this.linkLabelDC.Size = new System.Drawing.Size(240, 16);
			this.linkLabelDC.TabIndex = 4;
			this.linkLabelDC.TabStop = true;
			this.linkLabelDC.Text = "linkLabel2";
			this.linkLabelDC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDC_LinkClicked);
			// 
			// labelDC
			// 
			this.labelDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.labelDC.Location = new System.Drawing.Point(8, 32);
			this.labelDC.Name = "labelDC";
			this.labelDC.Size = new System.Drawing.Size(100, 16);
			this.labelDC.TabIndex = 2;
			this.labelDC.Text = "Down Converter:";
			this.labelDC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabelDigitizer
			// 
			this.linkLabelDigitizer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.linkLabelDigitizer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linkLabelDigitizer.Location = new System.Drawing.Point(120, 8);
			this.linkLabelDigitizer.Name = "linkLabelDigitizer";
			this.linkLabelDigitizer.Size = new System.Drawing.Size(240, 16);
			this.linkLabelDigitizer.TabIndex = 3;
			this.linkLabelDigitizer.TabStop = true;
			this.linkLabelDigitizer.Text = "...";
			this.linkLabelDigitizer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDigitizer_LinkClicked);
			// 
			// labelDig
			// 
			this.labelDig.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.labelDig.Location = new System.Drawing.Point(8, 8);
			this.labelDig.Name = "labelDig";
			this.labelDig.Size = new System.Drawing.Size(100, 16);
			this.labelDig.TabIndex = 0;
			this.labelDig.Text = "Digitizer:";
			this.labelDig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonEdit.Location = new System.Drawing.Point(88, 152);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.TabIndex = 7;
			this.buttonEdit.Text = "&Edit";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnNew.Location = new System.Drawing.Point(8, 152);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 6;
			this.btnNew.Text = "&New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDelete.Location = new System.Drawing.Point(296, 152);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 23);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// groupBoxProfile
			// 
			this.groupBoxProfile.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxProfile.Controls.Add(this.panelProfileSettings);
			this.groupBoxProfile.Controls.Add(this.btnNew);
			this.groupBoxProfile.Controls.Add(this.buttonEdit);
			this.groupBoxProfile.Controls.Add(this.btnDelete);
			this.groupBoxProfile.Location = new System.Drawing.Point(8, 8);
			this.groupBoxProfile.Name = "groupBoxProfile";
			this.groupBoxProfile.Size = new System.Drawing.Size(384, 184);
			this.groupBoxProfile.TabIndex = 3;
			this.groupBoxProfile.TabStop = false;
			this.groupBoxProfile.Text = "Profile";
			// 
			// pictureBoxProfile
			// 
			this.pictureBoxProfile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pictureBoxProfile.BackColor = System.Drawing.Color.White;
			this.pictureBoxProfile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxProfile.Image = (System.Drawing.Image)(resources.GetObject("pictureBoxProfile.Image"));
			this.pictureBoxProfile.Location = new System.Drawing.Point(400, 64);
			this.pictureBoxProfile.Name = "pictureBoxProfile";
			this.pictureBoxProfile.Size = new System.Drawing.Size(104, 128);
			this.pictureBoxProfile.TabIndex = 4;
			this.pictureBoxProfile.TabStop = false;
			// 
			// SIMngr
			// 
			this.AcceptButton = this.btnConnect;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(510, 197);
			this.Controls.Add(this.comboBoxProfile);
			this.Controls.Add(this.groupBoxProfile);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.pictureBoxProfile);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(700, 224);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(518, 224);
			this.Name = "SIMngr";
			this.Text = "Agilent SI Configuration 1.1";
			this.Load += new System.EventHandler(this.SIMngr_Load);
			this.panelProfileSettings.ResumeLayout(false);
			this.groupBoxProfile.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop with this form as the main window until it closes.
			Application.Run(new SIMngr());
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			UpdateSelectedProfile();
		}

		/// <summary>
		/// Starts SI.exe only when a profile is selected; any exception from the launch is shown to
		/// the user instead of ending the program.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			try
			{ 
				if (comboBoxProfile.Text != string.Empty)
				{
					// The profile name is wrapped in double quotes so names with spaces stay one
					// argument, and embedded quotes are escaped with a backslash. SI.exe is the one
					// beside this program; it keeps this working directory and its profiles.
					System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "SI.exe"), "-profile \""+comboBoxProfile.Text.Replace("\"", "\\\"") + "\"");
				}
				else
					DialogResult = DialogResult.None;
			}
			catch (Exception ex)
			{
				DialogResult = DialogResult.None;
				MessageBox.Show(this, ex.Message, "Unable to start Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The dialog opens in create mode with the placeholder name "Untitled" on tab 0.
			FormEditProfile dlg = new FormEditProfile(true, "Untitled", 0);
			DialogResult res = dlg.ShowDialog();
			if (res == DialogResult.OK)
			{
				UpdateUI(dlg.profileName);
			}
			// A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
			// released here.
			dlg.Dispose();
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			doEdit(0); 
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (comboBoxProfile.Text != string.Empty)
			{
				DialogResult result;

				result = MessageBox.Show(this, "Are you sure your want to delete the profile "+comboBoxProfile.Text+"?","Delete Confirmation",MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (result == DialogResult.OK)
				{
					// User selected ok in delete Profile
					hwProfile.deleteProfile(comboBoxProfile.Text);
					// Passing no name makes the rebuilt list select its first remaining profile,
					// or clears the panel when none are left.
					UpdateUI("");
				}
			}
		}

		private void SIMngr_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The directory is created before profiles are listed; if creation fails the error
				// is shown and the list is still loaded.
				if (!Directory.Exists(hwProfile.ProfilePath))
				{
					Directory.CreateDirectory(hwProfile.ProfilePath);
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show(this, ex.Message, "Unable to create directory: "+hwProfile.ProfilePath+ " for Profiles", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			UpdateUI("");
		}

		private void linkLabelDigitizer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			doEdit(0);
		}

		private void linkLabelDC_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			doEdit(0);
		}

		private void linkLabelServerPort_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The port link opens the editor on tab 1, while the digitizer and down converter
			// links open tab 0.
			doEdit(1);
		}


		// General Helper Functions
		/// <summary>
		/// showTab =0 (Digitizer) 1 = Server
		/// </summary>
		private void doEdit(int showTab)
		{
			// Does nothing without a selected profile; on OK the list is rebuilt and the dialog's
			// profileName is selected.
			if (comboBoxProfile.Text != string.Empty)
			{
				FormEditProfile dlg = new FormEditProfile(false, comboBoxProfile.Text, showTab);
				DialogResult res = dlg.ShowDialog();
				if (res == DialogResult.OK)
				{
					UpdateUI(dlg.profileName);
				}
				dlg.Dispose();
			}
		}
		/// <summary>
		/// The three action buttons follow the read result, so a profile that cannot be read cannot
		/// be started, edited or deleted here.
		/// </summary>
		private void UpdateSelectedProfile()
		{
			bool anySelected;
			anySelected = updateProfileData(comboBoxProfile.Text);
			btnConnect.Enabled = anySelected;
			buttonEdit.Enabled = anySelected;
			btnDelete.Enabled = anySelected;
		}
		private void UpdateUI(string current)
		{
			string[] lstProfiles;
			lstProfiles = hwProfile.findAll();

			// Clearing the items resets SelectedIndex to -1, so the later assignment is a real
			// change and raises SelectedIndexChanged, which reads the profile and sets the
			// buttons.
			comboBoxProfile.Items.Clear();
			bool anySelected = lstProfiles.Length > 0;
			if (anySelected)
			{
				comboBoxProfile.Items.AddRange(lstProfiles);
				// For example, rebuilding with "Lab2" when no such profile exists leaves index 0,
				// so the first profile is shown.
				int selectedIndex = 0;

				if (current != string.Empty)
				{
					selectedIndex = comboBoxProfile.FindStringExact(current);
					if (selectedIndex == -1)
						selectedIndex = 0;

					// When a name is given, the entry of exactly that name is selected; an unknown
					// name falls back to the first profile.
					comboBoxProfile.SelectedIndex = selectedIndex;
				}			
				comboBoxProfile.SelectedIndex = selectedIndex;
			}
			else
			{
				// With no profiles, no selection event fires, so the panel and buttons are updated
				// directly to the empty state.
				UpdateSelectedProfile();
			}
		}
		/// <summary>
		/// Returns true only when the named profile was read successfully; an empty name shows
		/// "----" placeholders and disables the links without reading anything.
		/// </summary>
		private bool updateProfileData(string currentProfile)
		{
			if (currentProfile == string.Empty)
			{
				linkLabelServerPort.Text = "----";
				linkLabelDC.Text = "----";
				linkLabelDigitizer.Text = "----";

				linkLabelServerPort.Enabled = false;
				linkLabelDC.Enabled = false;
				linkLabelDigitizer.Enabled = false;

				return false;
			}

			// Update Profile with data from file
			int port = 0;
			string solverDLLName = string.Empty;
			string solverName = string.Empty;
			string dcType = string.Empty;
			string dcFile = string.Empty;
			string errorStr = string.Empty;

			// Read Profile data
			bool readOK = hwProfile.readProfile(currentProfile, out port, out solverDLLName, out solverName, out dcType, out dcFile, out errorStr);

			// Only the port, down converter file and solver name are shown in the panel.
			if (readOK)
			{
				linkLabelServerPort.Text = port.ToString();
				linkLabelDC.Text = dcFile;
				linkLabelDigitizer.Text = solverName;
			}
			else
			{
				// A read failure is both traced and shown to the user, and the links fall back to
				// "----" and are disabled.
				System.Diagnostics.Trace.WriteLine(errorStr); 
				MessageBox.Show(this, errorStr, "Error Reading Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
				linkLabelServerPort.Text = "----";
				linkLabelDC.Text = "----";
				linkLabelDigitizer.Text = "----";
			}

			linkLabelServerPort.Enabled = readOK;
			linkLabelDC.Enabled = readOK;
			linkLabelDigitizer.Enabled = readOK;

			return readOK;
		}

	}
}
