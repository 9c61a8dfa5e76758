using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velsarex.MXO.Blipper
{
	public class FrmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNameVersion;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.LinkLabel lblURL;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Handlers are attached after InitializeComponent because the buttons and labels they
            // use are created there.
            StartEventProcessing();

			System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			Version v = thisAssembly.GetName().Version;
			System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute) Attribute.GetCustomAttribute( thisAssembly, typeof( System.Reflection.AssemblyTitleAttribute ) );
			System.Reflection.AssemblyCopyrightAttribute copyrightAttribute = (System.Reflection.AssemblyCopyrightAttribute) Attribute.GetCustomAttribute( thisAssembly, typeof( System.Reflection.AssemblyCopyrightAttribute ) );
			System.Reflection.AssemblyDescriptionAttribute descriptionAttribute = (System.Reflection.AssemblyDescriptionAttribute) Attribute.GetCustomAttribute( thisAssembly, typeof( System.Reflection.AssemblyDescriptionAttribute ) );

			this.Text = "About " + titleAttribute.Title;
			this.lblNameVersion.Text = titleAttribute.Title + " v" + v.Major + "." + v.Minor;
			this.lblDescription.Text = descriptionAttribute.Description;
			this.lblCopyright.Text = "Copyright " + copyrightAttribute.Copyright;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void StartEventProcessing() 
		{
			btnOK.Click += new System.EventHandler(this.btnOK_Click);
			lblURL.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblURL_LinkClicked);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblURL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Hands the label's text to the shell, which opens it with the registered handler.
			System.Diagnostics.Process.Start( this.lblURL.Text );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblNameVersion = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblURL = new System.Windows.Forms.LinkLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNameVersion
			// 
			this.lblNameVersion.Location = new System.Drawing.Point(8, 20);
			this.lblNameVersion.Name = "lblNameVersion";
			this.lblNameVersion.Size = new System.Drawing.Size(176, 20);
			this.lblNameVersion.TabIndex = 0;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(176, 20);
			this.lblDescription.TabIndex = 1;
			// 
			// lblCopyright
			// 
			this.lblCopyright.Location = new System.Drawing.Point(8, 60);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(176, 20);
			this.lblCopyright.TabIndex = 2;
			// 
			// lblURL
			// 
			this.lblURL.Location = new System.Drawing.Point(8, 80);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(176, 20);
			this.lblURL.TabIndex = 3;
			this.lblURL.TabStop = true;
			this.lblURL.Text = "http://mxo-tools.example";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblNameVersion,
																					this.lblDescription,
																					this.lblCopyright,
																					this.lblURL});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(192, 108);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(66, 124);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			// 
			// FrmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(206, 155);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnOK,
																		  this.groupBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
