using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Velsarex.MXO.Blipper
{
	/// <summary>
	/// Dialog to choose which blips of another file to import.
	/// </summary>
	public class FrmImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox listImport;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BlipCollection _blipCollection;

		#region Properties
		/// <summary>The checked blips, in the file's order.</summary>
		public BlipCollection BlipCollection
		{
			get
			{
				BlipCollection chosen = new BlipCollection();
				foreach( int i in listImport.CheckedIndices )
					chosen.Blips.Add( _blipCollection.Blips[i] );
				return chosen;
			}
		}
		#endregion

		/// <summary>Reads the file and lists its blips, all checked.</summary>
		/// <param name="filename">The full path to the file.</param>
		/// <exception cref="Exception">The file could not be read; it goes to the caller.</exception>
		public FrmImport( string filename )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Opened as FrmMain.OpenFile does: read-only, shared for reading, closed either way.
			FileStream input = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			try
			{
				_blipCollection = new BlipCollection(input);
			}
			finally
			{
				input.Close();
			}

			foreach( Blip b in _blipCollection.Blips )
				listImport.Items.Add( b.Name + " (" + b.District + ")", true );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.listImport = new System.Windows.Forms.CheckedListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listImport
			// 
			this.listImport.CheckOnClick = true;
			this.listImport.Location = new System.Drawing.Point(8, 8);
			this.listImport.Name = "listImport";
			this.listImport.Size = new System.Drawing.Size(272, 214);
			this.listImport.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(124, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(205, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			// 
			// FrmImport
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(288, 263);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listImport,
																		  this.btnOK,
																		  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmImport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Blips";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
