using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velsarex.MXO.Blipper
{
	/// <summary>
	/// Dialog to add a blip, or to edit one.
	/// </summary>
	public class FrmAddEditBlip : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDistrict;
		private System.Windows.Forms.ComboBox cmbDistrict;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.Label lblZ;
		private System.Windows.Forms.TextBox txtZ;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool _viewInternal;

		#region Properties
		public string BlipName
		{
			get { return txtName.Text; }
		}
		public DistrictType District
		{
			get { return (DistrictType) Enum.Parse( typeof( DistrictType ), (string) cmbDistrict.SelectedItem ); }
		}
		/// <summary>Always the internal value, whichever form the fields show.</summary>
		public double X
		{
			get { return toInternal( txtX.Text ); }
		}
		public double Y
		{
			get { return toInternal( txtY.Text ); }
		}
		public double Z
		{
			get { return toInternal( txtZ.Text ); }
		}
		#endregion

		/// <summary>Add: the fields start as a new blip is.</summary>
		/// <param name="viewInternal">The fields show internal values rather than user coordinates.</param>
		public FrmAddEditBlip( bool viewInternal ) : this( viewInternal, new Blip() )
		{
			this.Text = "Add Blip";
		}

		/// <summary>Edit: the fields start from the blip, which is left unchanged.</summary>
		/// <param name="viewInternal">The fields show internal values rather than user coordinates.</param>
		/// <param name="b">The blip to show.</param>
		public FrmAddEditBlip( bool viewInternal, Blip b )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must come after InitializeComponent, because the controls are null until it runs.
			StartEventProcessing();

			_viewInternal = viewInternal;
			// The names are listed, not the values, because two districts share a value.
			this.cmbDistrict.Items.AddRange( Enum.GetNames( typeof( DistrictType ) ) );
			this.cmbDistrict.SelectedItem = b.District.ToString();
			this.txtName.Text = b.Name;
			if( viewInternal )
			{
				// Round-trip format, so an unchanged field keeps its exact value.
				this.txtX.Text = b.X.ToString( "R" );
				this.txtY.Text = b.Y.ToString( "R" );
				this.txtZ.Text = b.Z.ToString( "R" );
			}
			else
			{
				this.txtX.Text = b.UserX.ToString();
				this.txtY.Text = b.UserY.ToString();
				this.txtZ.Text = b.UserZ.ToString();
			}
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

		/// <summary>Reads a coordinate field as an internal value.</summary>
		/// <exception cref="FormatException">The text is not a number (a whole number for user coordinates).</exception>
		private double toInternal( string text )
		{
			if( _viewInternal )
				return double.Parse( text );
			// A user coordinate goes through Blip's own conversion, so it stays written once.
			Blip b = new Blip();
			b.UserX = int.Parse( text );
			return b.X;
		}

		private void StartEventProcessing()
		{
			btnOK.Click += new System.EventHandler(this.btnOK_Click);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			TextBox[] fields = { txtX, txtY, txtZ };
			string[] names = { "X", "Y", "Z" };
			for( int i=0; i<fields.Length; i++ )
			{
				try
				{
					toInternal( fields[i].Text );
				}
				catch( Exception )
				{
					// The dialog stays open, so the user can correct the field.
					MessageBox.Show( this, names[i] + " must be a " + (_viewInternal ? "number." : "whole number."), "Invalid Coordinate" );
					fields[i].Focus();
					return;
				}
			}
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDistrict = new System.Windows.Forms.Label();
			this.cmbDistrict = new System.Windows.Forms.ComboBox();
			this.lblX = new System.Windows.Forms.Label();
			this.txtX = new System.Windows.Forms.TextBox();
			this.lblY = new System.Windows.Forms.Label();
			this.txtY = new System.Windows.Forms.TextBox();
			this.lblZ = new System.Windows.Forms.Label();
			this.txtZ = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 11);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(56, 20);
			this.lblName.Text = "&Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(64, 8);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(176, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblDistrict
			// 
			this.lblDistrict.Location = new System.Drawing.Point(8, 39);
			this.lblDistrict.Name = "lblDistrict";
			this.lblDistrict.Size = new System.Drawing.Size(56, 20);
			this.lblDistrict.Text = "&District:";
			// 
			// cmbDistrict
			// 
			this.cmbDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDistrict.Location = new System.Drawing.Point(64, 36);
			this.cmbDistrict.Name = "cmbDistrict";
			this.cmbDistrict.Size = new System.Drawing.Size(176, 21);
			this.cmbDistrict.TabIndex = 1;
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(8, 67);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(56, 20);
			this.lblX.Text = "&X:";
			// 
			// txtX
			// 
			this.txtX.Location = new System.Drawing.Point(64, 64);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(176, 20);
			this.txtX.TabIndex = 2;
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(8, 95);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(56, 20);
			this.lblY.Text = "&Y:";
			// 
			// txtY
			// 
			this.txtY.Location = new System.Drawing.Point(64, 92);
			this.txtY.Name = "txtY";
			this.txtY.Size = new System.Drawing.Size(176, 20);
			this.txtY.TabIndex = 3;
			// 
			// lblZ
			// 
			this.lblZ.Location = new System.Drawing.Point(8, 123);
			this.lblZ.Name = "lblZ";
			this.lblZ.Size = new System.Drawing.Size(56, 20);
			this.lblZ.Text = "&Z:";
			// 
			// txtZ
			// 
			this.txtZ.Location = new System.Drawing.Point(64, 120);
			this.txtZ.Name = "txtZ";
			this.txtZ.Size = new System.Drawing.Size(176, 20);
			this.txtZ.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(84, 152);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			// 
			// FrmAddEditBlip
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(248, 183);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblName,
																		  this.txtName,
																		  this.lblDistrict,
																		  this.cmbDistrict,
																		  this.lblX,
																		  this.txtX,
																		  this.lblY,
																		  this.txtY,
																		  this.lblZ,
																		  this.txtZ,
																		  this.btnOK,
																		  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddEditBlip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Blip";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
