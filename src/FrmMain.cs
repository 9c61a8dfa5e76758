using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Velsarex.MXO.Blipper
{
	/// <summary>
	/// Main form for viewing and editing blips.
	/// </summary>
	public class FrmMain : System.Windows.Forms.Form
	{
		#region Component Declarations

		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem mnuFileOpen;
		private System.Windows.Forms.MenuItem mnuFileSave;
		private System.Windows.Forms.MenuItem mnuFileNew;
		private System.Windows.Forms.MenuItem mnuFileSaveAs;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuFileExit;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuHelpAbout;
		private System.Windows.Forms.MenuItem mnuBlipsMainImport;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuBlipsMainAdd;
		private System.Windows.Forms.MenuItem mnuBlipsMainEdit;
		private System.Windows.Forms.MenuItem mnuBlipsMainRemove;
		private System.Windows.Forms.MenuItem mnuOptions;
		private System.Windows.Forms.MenuItem mnuOptionsViewInternal;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ContextMenu mnuBlips;
		private System.Windows.Forms.MenuItem mnuBlipsEdit;
		private System.Windows.Forms.MenuItem mnuBlipsRemove;
		private System.Windows.Forms.ListView listBlips;
		private System.Windows.Forms.ColumnHeader colBlipsName;
		private System.Windows.Forms.ColumnHeader colBlipsDistrict;
		private System.Windows.Forms.ColumnHeader colBlipsX;
		private System.Windows.Forms.ColumnHeader colBlipsY;
		private System.Windows.Forms.ColumnHeader colBlipsZ;
		private System.Windows.Forms.OpenFileDialog dialogOpen;
		private System.Windows.Forms.SaveFileDialog dialogSave;
		#endregion

		#region Variable Definitions

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		private BlipCollection _blipCollection;
		private string _blipFile;
		private bool _modified;
		private ListViewColumnSorter lvColumnSorter;
		#endregion

		#region Properties
		private string BlipFile
		{
			get { return _blipFile; }
			set
			{
				_blipFile = value;
				// Setting this also retitles the window, so every path that changes the file must
				// go through the property. An empty string means no file yet. Null is not allowed
				// because Length would throw.
				if (_blipFile.Length == 0)
					this.Text = "Blipper";
				else
					this.Text = "Blipper - " + Path.GetFileName(_blipFile);
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The order matters. NewFile reads BlipFile and the list, so the controls must exist
		/// first. The sorter is attached last, so the initial empty list is filled unsorted.
		/// </summary>
		public FrmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Turn on any event execution code here
			//
			StartEventProcessing();
			//
			// Setup an initial blank state
			//
			NewFile();
			//
			// Create a new sorter object to use with sorting the listview columns
			//
			lvColumnSorter = new ListViewColumnSorter();
			//
			// Initialize the listview
			//
			listBlips.ListViewItemSorter = lvColumnSorter;
		}
		#endregion

		#region Cleanup Code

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
		#endregion Cleanup Code

		#region Useful Methods

		/// <summary>Create a new file.</summary>
		public void NewFile()
		{
			// Resetting the collection before BlipFile and the list keeps the title, the data and
			// the list in step for a blank document.
			_blipCollection = new BlipCollection();
			BlipFile = string.Empty;
			_modified = false;
			refreshList();
		}

		/// <summary>Load a file.</summary>
		/// <param name="filename">The full path to the file.</param>
		public void OpenFile(string filename)
		{
			try
			{
				FileStream input = null;

				// Wrap all the actual file opening and processing in a try/catch for its own internal cleanup.
				try
				{
					// The file is opened read-only with read sharing, so another program can read
					// it at the same time, but nothing can write to it while it is being parsed.
					input = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					// The collection is replaced only after a full parse. If the parse throws, the
					// old collection, file name and modified flag are all left unchanged.
					_blipCollection = new BlipCollection(input);
				}
				catch
				{
					throw;
				}
				finally
				{
					// Either we got an exception, or we succeeded, either way close the file handle.
					if(input != null)
						input.Close();
				}

				// Assume we opened it ok, otherwise we would have thrown an exception.
				BlipFile = filename;
				// This is reached only when the parse succeeded, so a failed open never clears
				// unsaved changes.
				_modified = false;
				refreshList();
			}
			catch (Exception e)
			{
				MessageBox.Show("There was an error when opening the file."
								+ Environment.NewLine
								+ Environment.NewLine
								+ e.Message, "File Error");
			}
		}

		/// <summary>Save a file.</summary>
		/// <returns>
		///		<b>true</b>: file was saved.<br><b>false</b>: the file was not saved,
		///		and the user cancelled the save dialog box.
		/// </returns>
		public bool SaveFile()
		{
			// Check if this is a new file, if so show the save as screen instead
			if(BlipFile.Length == 0)
				return SaveFileAs();

			// Any failure when writing to the current path, such as a read-only file, falls back
			// to Save As. The user is not told why.
			try
			{
				// Else save it where we should
				saveToFile(BlipFile);
				return true;
			}
			catch
			{
				// Show the File Save As dialog if there was an error
				return SaveFileAs();
			}
		}

		/// <summary>Save a file under a new name.</summary>
		/// <returns>
		///		<b>true</b>: file was saved.<br><b>false</b>: the file was not saved,
		///		and the user cancelled the save dialog box.
		/// </returns>
		public bool SaveFileAs()
		{
			// Set the default filename to save
			if(BlipFile.Length == 0)
				dialogSave.FileName = "pblip.cfg";
			else
				dialogSave.FileName = BlipFile;

			// Show the save dialog
			if(dialogSave.ShowDialog(this) == DialogResult.Cancel)
				return false;

			// Save the file with the new filename
			try
			{
				// BlipFile is updated only after the write succeeds, so a failed Save As keeps the
				// old name in the title.
				saveToFile(dialogSave.FileName);
				BlipFile = dialogSave.FileName;
				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an error when saving the file."
								+ Environment.NewLine
								+ Environment.NewLine
								+ e.Message, "File Error");
				return false;
			}
		}

		/// <summary>
		/// Clear and rebuild the list.
		/// </summary>
		private void refreshList()
		{
			listBlips.Items.Clear();
			foreach(Blip blip in _blipCollection.Blips)
				addBlipToList(blip);
		}

		/// <summary>
		/// Add the blip to the list.
		/// </summary>
		/// <param name="b">The blip to add to the list.</param>
		private void addBlipToList(Blip b)
		{
			ListViewItem item = new ListViewItem(b.Name);
			item.SubItems.Add(b.District.ToString());
			// The column values depend on the View Internal option. Any code that rebuilds rows
			// must use the same choice, or the column meanings will be mixed.
			if(mnuOptionsViewInternal.Checked)
			{
				item.SubItems.Add(b.X.ToString());
				item.SubItems.Add(b.Y.ToString());
				item.SubItems.Add(b.Z.ToString());
			}
			else
			{
				item.SubItems.Add(b.UserX.ToString());
				item.SubItems.Add(b.UserY.ToString());
				item.SubItems.Add(b.UserZ.ToString());
			}
			// The Tag holds the Blip itself. Edit and Remove rely on this to get from a row back
			// to its entry in the collection.
			item.Tag = b;
			listBlips.Items.Add(item);
		}

		/// <summary>
		/// Should the user save any modifications?
		/// </summary>
		/// <returns>false: user cancelled even the save file dialog.</returns>
		/// <remarks>
		/// Pops up a dialog asking if the user wants to save the modified data
		/// and if they do the dialog runs SaveFile which will save.
		/// </remarks>
		private bool ensureSave()
		{
			// If the data is unmodified, this returns true without asking, so the caller goes
			// ahead.
			if(_modified)
			{
				DialogResult result = MessageBox.Show("You have modified the current file, would you like to save it first?", "File Modified", MessageBoxButtons.YesNoCancel);
				if(result == DialogResult.Cancel)
					return false;
				// On No it falls through to true and the changes are dropped. On Yes the result of
				// SaveFile decides, so a cancelled Save As also cancels the caller.
				if(result == DialogResult.Yes)
					return SaveFile();
			}
			return true;
		}

		/// <summary>Process the save and overwriting actions.</summary>
		/// <param name="filename">The full path to the file, including extension.</param>
		/// <example>saveToFile("c:\\temp\\pblip.cfg");</example>
		private void saveToFile(string filename)
		{
			// Make a backup copy of the original file.
			if(File.Exists(filename))
				File.Copy(filename, filename + ".old", true);

			// Save the file in its new location
			// Wrap all the actual file saving in a try/catch for its own internal cleanup.
			FileStream output = null;
			try
			{
				// FileMode.Create truncates an existing file. The backup copy above must therefore
				// happen first, or the previous contents are lost if the write fails.
				output = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Write);
				_blipCollection.Write(output);
			}
			catch
			{
				throw;
			}
			finally
			{
				// either we got an exception, or we succeeded, either way close the file handle.
				if(output != null)
					output.Close();
			}
			// The modified flag is cleared only after the stream is closed without an exception.
			_modified = false;
		}
		#endregion

		#region System Event Processing
		/// <summary>Turns on all the event handling</summary>
		private void StartEventProcessing()
		{
			// Handlers are attached here in code rather than in InitializeComponent. The Edit and
			// Remove handlers are shared by the main menu, the context menu and double-click.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			mnuFileNew.Click += new EventHandler(this.mnuFileNew_Click);
			mnuFileOpen.Click += new EventHandler(this.mnuFileOpen_Click);
			mnuFileSave.Click += new EventHandler(this.mnuFileSave_Click);
			mnuFileSaveAs.Click += new EventHandler(this.mnuFileSaveAs_Click);
			mnuFileExit.Click += new EventHandler(this.mnuFileExit_Click);
			mnuBlipsMainAdd.Click += new EventHandler(this.mnuBlipsMainAdd_Click);
			mnuBlipsMainEdit.Click += new EventHandler(this.mnuBlipsEdit_Click);
			mnuBlipsMainRemove.Click += new EventHandler(this.mnuBlipsRemove_Click);
			mnuBlipsMainImport.Click += new EventHandler(this.mnuBlipsMainImport_Click);
			mnuOptionsViewInternal.Click += new EventHandler(this.mnuOptionsViewInternal_Click);
			mnuHelpAbout.Click += new EventHandler(this.mnuHelpAbout_Click);
			mnuBlipsEdit.Click += new EventHandler(this.mnuBlipsEdit_Click);
			mnuBlipsRemove.Click +=new EventHandler(this.mnuBlipsRemove_Click);
			this.listBlips.ColumnClick += new ColumnClickEventHandler(this.listBlips_ColumnClick);
			this.listBlips.DoubleClick +=new EventHandler(this.mnuBlipsEdit_Click);
		}

		/// <summary>Event processor when the form closes.</summary>
		private void FrmMain_Closing(object sender, CancelEventArgs e)
		{
			// Don't allow them to escape without a save
			e.Cancel = !ensureSave();
		}

		/// <summary>Event processor for the File New menu.</summary>
		private void mnuFileNew_Click(object sender, EventArgs e)
		{
			if(!ensureSave())
				return;
			NewFile();
		}

		/// <summary>Event processor for the File Open menu.</summary>
		private void mnuFileOpen_Click(object sender, EventArgs e)
		{
			// The save prompt comes before the open dialog, so cancelling the prompt never shows
			// the file picker.
			if(!ensureSave())
				return;
			dialogOpen.Title = "Open Blip File";
			if(dialogOpen.ShowDialog(this) == DialogResult.OK)
				OpenFile(dialogOpen.FileName);
		}

		/// <summary>Event processor for the File Save menu.</summary>
		private void mnuFileSave_Click(object sender, EventArgs e)
		{
			SaveFile();
		}

		/// <summary>Event processor for the File Save As menu.</summary>
		private void mnuFileSaveAs_Click(object sender, EventArgs e)
		{
			SaveFileAs();
		}

		/// <summary>Event processor for the File Exit menu.</summary>
		private void mnuFileExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>Event processor for the Help About menu.</summary>
		private void mnuHelpAbout_Click(object sender, EventArgs e)
		{
			FrmAbout frm = new FrmAbout();
			frm.ShowDialog(this);
		}

		/// <summary>Event processor to add a blip manually.</summary>
		private void mnuBlipsMainAdd_Click(object sender, EventArgs e)
		{
			FrmAddEditBlip frm = new FrmAddEditBlip(mnuOptionsViewInternal.Checked);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				Blip b = new Blip();
				b.Name = frm.BlipName;
				b.District = frm.District;
				b.X = frm.X;
				b.Y = frm.Y;
				b.Z = frm.Z;
				// The blip is added to both the collection and the list, and the list is not
				// re-sorted. A new row stays at the end until a column is clicked again.
				_blipCollection.Blips.Add(b);
				addBlipToList(b);
				_modified = true;
			}
		}
		/// <summary>Event processor to import blips from another file.</summary>
		private void mnuBlipsMainImport_Click(object sender, EventArgs e)
		{
			dialogOpen.Title = "Import Blip File";
			if(dialogOpen.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					FrmImport frm = new FrmImport(dialogOpen.FileName);
					if(frm.ShowDialog(this) == DialogResult.OK)
					{
						// Imported blips are appended after the existing ones. Duplicates are not
						// checked.
						foreach(Blip b in frm.BlipCollection.Blips)
						 _blipCollection.Blips.Add(b);
						_modified = true;
						refreshList();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("There was an error when importing the blips."
									+ Environment.NewLine
									+ Environment.NewLine
									+ ex.Message, "File Error");
				}
			}
		}

		/// <summary>Event processor to edit a blip.</summary>
		private void mnuBlipsEdit_Click(object sender, EventArgs e)
		{
			// Only the first selected row is edited, even when several are selected.
			if(listBlips.SelectedItems.Count < 1)
				return;
			ListViewItem item = listBlips.SelectedItems[0];
			Blip b = (Blip)item.Tag;
			FrmAddEditBlip frm = new FrmAddEditBlip(mnuOptionsViewInternal.Checked, b);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				b.Name = frm.BlipName;
				b.District = frm.District;
				b.X = frm.X;
				b.Y = frm.Y;
				b.Z = frm.Z;
				// The row is updated in place rather than through refreshList, so the text here
				// must match what addBlipToList would show.
				item.SubItems[0].Text = frm.BlipName;
				item.SubItems[1].Text = frm.District.ToString();
				if(mnuOptionsViewInternal.Checked)
				{
					item.SubItems[2].Text = b.X.ToString();
					item.SubItems[3].Text = b.Y.ToString();
					item.SubItems[4].Text = b.Z.ToString();
				}
				else
				{
					item.SubItems[2].Text = b.UserX.ToString();
					item.SubItems[3].Text = b.UserY.ToString();
					item.SubItems[4].Text = b.UserZ.ToString();
				}
				_modified = true;
			}
		}

		/// <summary>Cleanup blips with the Remove</summary>
		/// <remarks>We can remove more than one item at a time if its selected.</remarks>
		private void mnuBlipsRemove_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem item in this.listBlips.SelectedItems)
			{
				// Removal goes through the collection by object reference from the Tag, so it does
				// not depend on the row's position.
				_blipCollection.Blips.Remove(item.Tag);
				item.Remove();
				_modified = true;
			}
		}

		/// <summary>Event processor for the View Internal options.</summary>
		private void mnuOptionsViewInternal_Click(object sender, EventArgs e)
		{
			mnuOptionsViewInternal.Checked = !mnuOptionsViewInternal.Checked;
			// A rebuild is needed because each row's coordinate text was fixed when it was added.
			refreshList();
		}

		/// <summary>
		/// This event handler is triggered when the user clicks on a column in the list view control.
		/// </summary>
		private void listBlips_ColumnClick(object sender, ColumnClickEventArgs args)
		{
			// Determine if clicked column is already the column that is being sorted.
			if ( args.Column == lvColumnSorter.SortColumn )
			{
				// Reverse the current sort direction for this column.
				if (lvColumnSorter.Order == SortOrder.Ascending)
				{
					lvColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					lvColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				lvColumnSorter.SortColumn = args.Column;
				// Switching to a new column always starts ascending, regardless of the previous
				// direction.
				lvColumnSorter.Order = SortOrder.Ascending;
			}

			// Perform the sort with these new sort options.
			listBlips.Sort();
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>This method is required for Windows Form Designer support.</summary>
		/// <remarks>Do not modify the contents of this method with the code editor.</remarks>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmMain));
			this.mnuMain = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuFileNew = new System.Windows.Forms.MenuItem();
			this.mnuFileOpen = new System.Windows.Forms.MenuItem();
			this.mnuFileSave = new System.Windows.Forms.MenuItem();
			this.mnuFileSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuBlipsMainAdd = new System.Windows.Forms.MenuItem();
			this.mnuBlipsMainEdit = new System.Windows.Forms.MenuItem();
			this.mnuBlipsMainRemove = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuBlipsMainImport = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.listBlips = new System.Windows.Forms.ListView();
			this.colBlipsName = new System.Windows.Forms.ColumnHeader();
			this.colBlipsDistrict = new System.Windows.Forms.ColumnHeader();
			this.colBlipsX = new System.Windows.Forms.ColumnHeader();
			this.colBlipsY = new System.Windows.Forms.ColumnHeader();
			this.colBlipsZ = new System.Windows.Forms.ColumnHeader();
			this.mnuBlips = new System.Windows.Forms.ContextMenu();
			this.mnuBlipsEdit = new System.Windows.Forms.MenuItem();
			this.mnuBlipsRemove = new System.Windows.Forms.MenuItem();
			this.dialogOpen = new System.Windows.Forms.OpenFileDialog();
			this.dialogSave = new System.Windows.Forms.SaveFileDialog();
			this.mnuOptions = new System.Windows.Forms.MenuItem();
			this.mnuOptionsViewInternal = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																													 this.menuItem1,
																													 this.menuItem2,
																													 this.mnuOptions,
																													 this.mnuHelp});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																															 this.mnuFileNew,
																															 this.mnuFileOpen,
																															 this.mnuFileSave,
																															 this.mnuFileSaveAs,
																															 this.menuItem6,
																															 this.mnuFileExit});
			this.menuItem1.Text = "&File";
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.Index = 0;
			this.mnuFileNew.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlN));
			this.mnuFileNew.Text = "&New";
			// 
			// mnuFileOpen
			// 
			this.mnuFileOpen.Index = 1;
			this.mnuFileOpen.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlO));
			this.mnuFileOpen.Text = "&Open...";
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Index = 2;
			this.mnuFileSave.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlS));
			this.mnuFileSave.Text = "&Save";
			// 
			// mnuFileSaveAs
			// 
			this.mnuFileSaveAs.Index = 3;
			this.mnuFileSaveAs.Text = "Save &As...";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Index = 5;
			this.mnuFileExit.Text = "E&xit";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																															 this.mnuBlipsMainAdd,
																															 this.mnuBlipsMainEdit,
																															 this.mnuBlipsMainRemove,
																															 this.menuItem3,
																															 this.mnuBlipsMainImport});
			this.menuItem2.Text = "&Blips";
			// 
			// mnuBlipsMainAdd
			// 
			this.mnuBlipsMainAdd.Index = 0;
			this.mnuBlipsMainAdd.Text = "&Add Blip...";
			// 
			// mnuBlipsMainEdit
			// 
			this.mnuBlipsMainEdit.Index = 1;
			this.mnuBlipsMainEdit.Text = "&Edit Blip...";
			// 
			// mnuBlipsMainRemove
			// 
			this.mnuBlipsMainRemove.Index = 2;
			this.mnuBlipsMainRemove.Text = "&Remove Blip";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "-";
			// 
			// mnuBlipsMainImport
			// 
			this.mnuBlipsMainImport.Index = 4;
			this.mnuBlipsMainImport.Text = "&Import Blips...";
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 3;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																														 this.mnuHelpAbout});
			this.mnuHelp.Text = "&Help";
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Index = 0;
			this.mnuHelpAbout.Text = "&About";
			// 
			// listBlips
			// 
			this.listBlips.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																															 this.colBlipsName,
																															 this.colBlipsDistrict,
																															 this.colBlipsX,
																															 this.colBlipsY,
																															 this.colBlipsZ});
			this.listBlips.ContextMenu = this.mnuBlips;
			this.listBlips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBlips.FullRowSelect = true;
			this.listBlips.Location = new System.Drawing.Point(0, 0);
			this.listBlips.Name = "listBlips";
			this.listBlips.Size = new System.Drawing.Size(580, 281);
			this.listBlips.TabIndex = 0;
			this.listBlips.View = System.Windows.Forms.View.Details;
			// 
			// colBlipsName
			// 
			this.colBlipsName.Text = "Name";
			this.colBlipsName.Width = 200;
			// 
			// colBlipsDistrict
			// 
			this.colBlipsDistrict.Text = "District";
			this.colBlipsDistrict.Width = 120;
			// 
			// colBlipsX
			// 
			this.colBlipsX.Text = "X";
			this.colBlipsX.Width = 80;
			// 
			// colBlipsY
			// 
			this.colBlipsY.Text = "Y";
			this.colBlipsY.Width = 80;
			// 
			// colBlipsZ
			// 
			this.colBlipsZ.Text = "Z";
			this.colBlipsZ.Width = 80;
			// 
			// mnuBlips
			// 
			this.mnuBlips.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																														 this.mnuBlipsEdit,
																														 this.mnuBlipsRemove});
			// 
			// mnuBlipsEdit
			// 
			this.mnuBlipsEdit.DefaultItem = true;
			this.mnuBlipsEdit.Index = 0;
			this.mnuBlipsEdit.Text = "Edit Blip";
			// 
			// mnuBlipsRemove
			// 
			this.mnuBlipsRemove.Index = 1;
			this.mnuBlipsRemove.Text = "Remove Blip";
			// 
			// dialogOpen
			// 
			this.dialogOpen.DefaultExt = "cfg";
			this.dialogOpen.FileName = "pblip.cfg";
			this.dialogOpen.Filter = "MXO Config Files (*.cfg)|*.cfg|All Files (*.*)|*.*";
			this.dialogOpen.ShowReadOnly = true;
			this.dialogOpen.Title = "Open Blip File";
			// 
			// dialogSave
			// 
			this.dialogSave.DefaultExt = "cfg";
			this.dialogSave.FileName = "pblip.cfg";
			this.dialogSave.Filter = "MXO Config Files (*.cfg)|*.cfg|All Files (*.*)|*.*";
			this.dialogSave.Title = "Save Blip File";
			// 
			// mnuOptions
			// 
			this.mnuOptions.Index = 2;
			this.mnuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																															 this.mnuOptionsViewInternal});
			this.mnuOptions.Text = "&Options";
			// 
			// mnuOptionsViewInternal
			// 
			this.mnuOptionsViewInternal.Index = 0;
			this.mnuOptionsViewInternal.Text = "View &Internal Coordinates";
			// 
			// FrmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(580, 281);
			this.Controls.Add(this.listBlips);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mnuMain;
			this.Name = "FrmMain";
			this.Text = "Blipper";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
