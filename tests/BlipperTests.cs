/*
 * Drives the main window through its menus as a user would, with each test given a fresh temp
 * directory, a three-blip file and a shown FrmMain. A menu click that opens a modal dialog blocks
 * until the dialog closes, so the handler for that dialog is armed first. It is a WinForms timer,
 * whose ticks also run inside the dialog's modal loop: it finds the topmost visible form by title,
 * then fills fields or presses buttons. The timer then stops itself, so a test checks that a
 * dialog appeared by asserting the timer is no longer enabled. Files are written and read back
 * through BlipCollection so saved content can be checked directly.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Velsarex.MXO.Blipper.Tests
{
	/// <summary>Each job run through the main window as a user runs it; dialogs are answered from inside their modal loops.</summary>
	[TestFixture]
	public class BlipperTests
	{
		private string _dir;
		private string _three;
		private FrmMain _main;
		private ListView _list;
		/// <summary>
		/// Every timer WhenShown creates, kept so TearDown can dispose them and none can tick into
		/// the next test.
		/// </summary>
		private ArrayList _timers = new ArrayList();

		[SetUp]
		public void SetUp()
		{
			// A Guid-named directory keeps each test's files apart; TearDown deletes it
			// recursively, including any .old copies.
			_dir = Path.Combine( Path.GetTempPath(), "blipper-" + Guid.NewGuid() );
			Directory.CreateDirectory( _dir );
			_three = Path.Combine( _dir, "three.cfg" );
			// NewBlip derives Y and Z from x, so Alpha holds (100, 101, -100) and shows as 1 | 2 |
			// -1 in user coordinates.
			WriteFile( _three, NewBlip( "Alpha", DistrictType.Downtown, 100 ), NewBlip( "bravo", DistrictType.Yuki, -250 ), NewBlip( "Charlie", DistrictType.International, 999 ) );
			_main = new FrmMain();
			_main.Show();
			// The list view is taken as the main window's first control; the start test reads its
			// rows the same way.
			_list = (ListView) _main.Controls[0];
		}

		[TearDown]
		public void TearDown()
		{
			foreach( Timer t in _timers )
				t.Dispose();
			_timers.Clear();
			_main.Dispose();
			Directory.Delete( _dir, true );
		}

		#region Helpers
		/// <summary>
		/// One number gives three distinct coordinates: Y is x + 1 and Z is -x. For example, x =
		/// -250 gives (-250, -249, 250).
		/// </summary>
		private static Blip NewBlip( string name, DistrictType district, double x )
		{
			Blip b = new Blip();
			b.Name = name;
			b.District = district;
			b.X = x;
			b.Y = x + 1;
			b.Z = -x;
			return b;
		}

		private static void WriteFile( string path, params Blip[] blips )
		{
			BlipCollection c = new BlipCollection();
			c.Blips.AddRange( blips );
			using( FileStream s = File.Create( path ) )
				c.Write( s );
		}

		private static BlipCollection ReadFile( string path )
		{
			using( FileStream s = File.OpenRead( path ) )
				return new BlipCollection( s );
		}

		/// <summary>
		/// Runs act on the topmost form once it has that title, from inside the message loop that shows it.
		/// The timer is stopped once it has acted, so a stopped timer means the form was shown.
		/// </summary>
		private Timer WhenShown( string title, Action<Form> act )
		{
			// Ticks every 50 ms on the UI thread, so they are handled even while a modal dialog's
			// loop is running.
			Timer timer = new Timer();
			timer.Interval = 50;
			// The deadline lets a missing dialog fail the test after five seconds rather than
			// leave the timer ticking forever.
			DateTime giveUp = DateTime.Now.AddSeconds( 5 );
			timer.Tick += delegate
			{
				Form top = null;
				// The last visible form in OpenForms is treated as the topmost one.
				foreach( Form f in Application.OpenForms )
					if( f.Visible )
						top = f;
				if( top != null && top.Text == title )
				{
					// Stopped before acting, because act may open another modal box, and this
					// timer must not tick again inside that box's loop.
					timer.Stop();
					act( top );
				}
				else if( DateTime.Now > giveUp )
				{
					// A timeout also stops the timer, so the failure must be raised here for a
					// disabled timer to mean the dialog was shown.
					timer.Stop();
					Assert.Fail( title + " was not shown" );
				}
			};
			_timers.Add( timer );
			timer.Start();
			return timer;
		}

		private Timer Answer( string title, string button )
		{
			return WhenShown( title, delegate( Form f ) { Press( f, button ); } );
		}

		private static void Press( Form f, string text )
		{
			// Only the form's direct children are searched, and access-key ampersands are dropped,
			// so "&OK" matches "OK".
			foreach( Control c in f.Controls )
				if( c is Button && c.Text.Replace( "&", "" ) == text )
				{
					((Button) c).PerformClick();
					return;
				}
			Assert.Fail( "No button " + text + " on " + f.Text );
		}

		/// <summary>The file dialog's name field: its one editable drop-down.</summary>
		private static Control FileName( Form f )
		{
			foreach( Control c in f.Controls )
				if( c is ComboBox && ((ComboBox) c).DropDownStyle == ComboBoxStyle.DropDown )
					return c;
			return null;
		}

		/// <summary>Types the path into the file dialog's name field and accepts it.</summary>
		private void ChooseFile( string title, string path )
		{
			// Only arms the handler; the caller must click the menu item that opens the file
			// dialog afterwards.
			WhenShown( title, delegate( Form f )
			{
				FileName( f ).Text = path;
				((Button) f.AcceptButton).PerformClick();
			} );
		}

		private void Click( int menu, int item )
		{
			// Indexes are menu, then item, as the tests use them: (0,0) New, (0,1) Open, (0,2)
			// Save, (0,3) Save As, (0,5) Exit; (1,0) Add, (1,1) Edit, (1,2) Remove, (1,4) Import;
			// (2,0) internal view; (3,0) About.
			_main.Menu.MenuItems[menu].MenuItems[item].PerformClick();
		}

		private string Row( int i )
		{
			// Joins every cell of the row, such as "Alpha | Downtown | 1 | 2 | -1".
			string[] cells = new string[_list.Items[i].SubItems.Count];
			for( int c=0; c<cells.Length; c++ )
				cells[c] = _list.Items[i].SubItems[c].Text;
			return String.Join( " | ", cells );
		}

		private static void Fill( Form f, string name, string district, string x, string y, string z )
		{
			// Controls are found by their designer names; the district is chosen by name, because
			// the combo lists enum names.
			f.Controls["txtName"].Text = name;
			((ComboBox) f.Controls["cmbDistrict"]).SelectedItem = district;
			f.Controls["txtX"].Text = x;
			f.Controls["txtY"].Text = y;
			f.Controls["txtZ"].Text = z;
		}

		/// <summary>True when File > New asks to save first; the question is cancelled.</summary>
		private bool IsModified()
		{
			// File > New probes the modified flag. If a prompt appears it is cancelled and the
			// document stays. If none appears, New clears the document, so this call belongs at
			// the end of a test.
			bool asked = false;
			Timer timer = WhenShown( "File Modified", delegate( Form f ) { asked = true; Press( f, "Cancel" ); } );
			Click( 0, 0 );
			// Stops the watcher when no prompt came, so it cannot time out and fail later.
			timer.Stop();
			return asked;
		}

		#endregion

		[Test]
		public void Start_OpensTheFileGivenAsArgument()
		{
			Assert.AreEqual( "Blipper", _main.Text );
			Assert.AreEqual( 0, _list.Items.Count );
			int rows = -1;
			Timer shown = WhenShown( "Blipper - three.cfg", delegate( Form f ) { rows = ((ListView) f.Controls[0]).Items.Count; f.Close(); } );
			// Main is private and reached by reflection. It returns only once its window closes,
			// which the armed timer does after counting the rows.
			typeof( Blipper ).GetMethod( "Main", BindingFlags.NonPublic | BindingFlags.Static ).Invoke( null, new object[] { new string[] { _three } } );
			Assert.IsFalse( shown.Enabled );
			Assert.AreEqual( 3, rows );
		}

		[Test]
		public void New_AsksToSaveChangesFirst()
		{
			// Removing a row marks the document modified. Cancel must then keep both remaining
			// rows, and No must discard the change and clear the window.
			_main.OpenFile( _three );
			_list.Items[0].Selected = true;
			Click( 1, 2 );
			Answer( "File Modified", "Cancel" );
			Click( 0, 0 );
			Assert.AreEqual( 2, _list.Items.Count );
			Timer asked = Answer( "File Modified", "No" );
			Click( 0, 0 );
			Assert.IsFalse( asked.Enabled );
			Assert.AreEqual( 0, _list.Items.Count );
			Assert.AreEqual( "Blipper", _main.Text );
			Assert.IsFalse( IsModified() );
		}

		[Test]
		public void Open_ReadsTheChosenFile()
		{
			ChooseFile( "Open Blip File", _three );
			Click( 0, 1 );
			Assert.AreEqual( "Blipper - three.cfg", _main.Text );
			Assert.AreEqual( 3, _list.Items.Count );
			Assert.AreEqual( "Alpha | Downtown | 1 | 2 | -1", Row( 0 ) );
		}

		[Test]
		public void Open_UnreadableFileKeepsTheDocument()
		{
			// Opening a missing file shows an error, and the open document, its title and its
			// modified flag all stay as they were.
			_main.OpenFile( _three );
			_list.Items[0].Selected = true;
			Click( 1, 2 );
			Timer error = Answer( "File Error", "OK" );
			_main.OpenFile( Path.Combine( _dir, "missing.cfg" ) );
			Assert.IsFalse( error.Enabled );
			Assert.AreEqual( "Blipper - three.cfg", _main.Text );
			Assert.AreEqual( 2, _list.Items.Count );
			Assert.IsTrue( IsModified() );
		}

		[Test]
		public void Save_WritesTheFileAndKeepsTheOldOne()
		{
			// Save writes the two remaining blips and keeps the previous three-blip content as
			// three.cfg.old.
			_main.OpenFile( _three );
			_list.Items[1].Selected = true;
			Click( 1, 2 );
			Click( 0, 2 );
			Assert.AreEqual( 2, ReadFile( _three ).Blips.Count );
			Assert.AreEqual( 3, ReadFile( _three + ".old" ).Blips.Count );
			Assert.IsFalse( IsModified() );
		}

		[Test]
		public void Save_FailedWriteFallsBackToSaveAs()
		{
			string sub = Path.Combine( _dir, "sub" );
			Directory.CreateDirectory( sub );
			File.Copy( _three, Path.Combine( sub, "pblip.cfg" ) );
			_main.OpenFile( Path.Combine( sub, "pblip.cfg" ) );
			// Deleting the open file's directory makes the plain write fail, so SaveFile falls
			// back to the Save As dialog answered below.
			Directory.Delete( sub, true );
			string other = Path.Combine( _dir, "other.cfg" );
			ChooseFile( "Save Blip File", other );
			Assert.IsTrue( _main.SaveFile() );
			Assert.AreEqual( "Blipper - other.cfg", _main.Text );
			Assert.AreEqual( 3, ReadFile( other ).Blips.Count );
		}

		[Test]
		public void SaveAs_NewDocumentOffersPblipAndRetitles()
		{
			// A document never saved offers pblip.cfg as its file name, and an empty collection is
			// still written.
			string offered = null;
			string path = Path.Combine( _dir, "new.cfg" );
			WhenShown( "Save Blip File", delegate( Form f )
			{
				offered = FileName( f ).Text;
				FileName( f ).Text = path;
				((Button) f.AcceptButton).PerformClick();
			} );
			Click( 0, 3 );
			Assert.AreEqual( "pblip.cfg", offered );
			Assert.AreEqual( "Blipper - new.cfg", _main.Text );
			Assert.AreEqual( 0, ReadFile( path ).Blips.Count );
		}

		[Test]
		public void Exit_CancelKeepsTheWindowOpen()
		{
			_main.OpenFile( _three );
			_list.Items[0].Selected = true;
			Click( 1, 2 );
			Answer( "File Modified", "Cancel" );
			Click( 0, 5 );
			Assert.IsTrue( _main.Visible );
			Answer( "File Modified", "No" );
			Click( 0, 5 );
			Assert.IsTrue( _main.IsDisposed );
		}

		[Test]
		public void AddBlip_AppendsTheRow()
		{
			_main.OpenFile( _three );
			// Typed user coordinates are whole hundreds internally: 12 is stored as 1200.
			WhenShown( "Add Blip", delegate( Form f ) { Fill( f, "Safe house", "Downtown", "12", "-3", "7" ); Press( f, "OK" ); } );
			Click( 1, 0 );
			Assert.AreEqual( "Safe house | Downtown | 12 | -3 | 7", Row( 3 ) );
			Assert.AreEqual( 1200, ((Blip) _list.Items[3].Tag).X );
			Assert.IsTrue( IsModified() );
		}

		[Test]
		public void AddBlip_NotANumberKeepsTheDialogOpen()
		{
			bool stillOpen = false;
			Timer error = null;
			WhenShown( "Add Blip", delegate( Form f )
			{
				// "2.5" is not a whole number in user view, so the Y check fails.
				Fill( f, "Safe house", "Downtown", "1", "2.5", "1" );
				// Armed inside the Add dialog's handler, because pressing OK blocks on the error
				// box that this timer then answers.
				error = Answer( "Invalid Coordinate", "OK" );
				Press( f, "OK" );
				stillOpen = f.Visible;
				Press( f, "Cancel" );
			} );
			Click( 1, 0 );
			Assert.IsFalse( error.Enabled );
			Assert.IsTrue( stillOpen );
			Assert.AreEqual( 0, _list.Items.Count );
			Assert.IsFalse( IsModified() );
		}

		[Test]
		public void EditBlip_ShowsTheFirstSelectedAndUpdatesItsRow()
		{
			_main.OpenFile( _three );
			// Switching to internal view first makes the Edit dialog show raw values and accept a
			// fractional X.
			Click( 2, 0 );
			_list.Items[1].Selected = true;
			_list.Items[2].Selected = true;
			string shown = null;
			WhenShown( "Edit Blip", delegate( Form f )
			{
				shown = f.Controls["txtName"].Text + " " + f.Controls["cmbDistrict"].Text + " " + f.Controls["txtX"].Text;
				f.Controls["txtName"].Text = "Renamed";
				f.Controls["txtX"].Text = "-250.5";
				Press( f, "OK" );
			} );
			Click( 1, 1 );
			// Rows 1 and 2 are selected, but only the first selected blip, bravo, is edited; its Y
			// and Z stay at -249 and 250.
			Assert.AreEqual( "bravo Yuki -250", shown );
			Assert.AreEqual( "Renamed | Yuki | -250.5 | -249 | 250", Row( 1 ) );
			Assert.IsTrue( IsModified() );
		}

		[Test]
		public void RemoveBlip_RemovesEverySelected()
		{
			_main.OpenFile( _three );
			_list.Items[0].Selected = true;
			_list.Items[2].Selected = true;
			// The list's context menu item 1 removes every selected row, leaving only bravo to be
			// saved.
			_list.ContextMenu.MenuItems[1].PerformClick();
			Assert.AreEqual( 1, _list.Items.Count );
			Assert.IsTrue( _main.SaveFile() );
			Assert.AreEqual( "bravo", ((Blip) ReadFile( _three ).Blips[0]).Name );
		}

		[Test]
		public void ImportBlips_AppendsTheCheckedOnes()
		{
			string other = Path.Combine( _dir, "other.cfg" );
			WriteFile( other, NewBlip( "Delta", DistrictType.Yuki, 1 ), NewBlip( "Echo", DistrictType.Yuki, 2 ), NewBlip( "Foxtrot", DistrictType.Yuki, 3 ) );
			_main.OpenFile( _three );
			ChooseFile( "Import Blip File", other );
			// Unchecking index 1 leaves Delta and Foxtrot, which are appended after the existing
			// three rows.
			WhenShown( "Import Blips", delegate( Form f ) { ((CheckedListBox) f.Controls["listImport"]).SetItemChecked( 1, false ); Press( f, "OK" ); } );
			Click( 1, 4 );
			Assert.AreEqual( 5, _list.Items.Count );
			Assert.AreEqual( "Delta", _list.Items[3].Text );
			Assert.AreEqual( "Foxtrot", _list.Items[4].Text );
			Assert.IsTrue( IsModified() );
		}

		[Test]
		public void ImportBlips_UnreadableFileShowsTheError()
		{
			_main.OpenFile( _three );
			Timer error = Answer( "File Error", "OK" );
			// Holding the file with FileShare.None makes the import dialog's read-shared open fail
			// while the menu runs.
			using( new FileStream( _three, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
			{
				ChooseFile( "Import Blip File", _three );
				Click( 1, 4 );
			}
			Assert.IsFalse( error.Enabled );
			Assert.AreEqual( 3, _list.Items.Count );
		}

		[Test]
		public void ViewInternal_TogglesTheCoordinateColumns()
		{
			_main.OpenFile( _three );
			Click( 2, 0 );
			Assert.AreEqual( "bravo | Yuki | -250 | -249 | 250", Row( 1 ) );
			Click( 2, 0 );
			// The second toggle returns to user values: -250 and -249 round up to -2, and 250 to
			// 3.
			Assert.AreEqual( "bravo | Yuki | -2 | -2 | 3", Row( 1 ) );
		}

		[Test]
		public void ColumnClick_SortsAscendingThenReverses()
		{
			_main.OpenFile( _three );
			// OnColumnClick is protected, so it is invoked by reflection as if the header were
			// clicked. Column 0 sorts ascending, then reversed, then column 1 sorts by district.
			MethodInfo columnClick = typeof( ListView ).GetMethod( "OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance );
			int[] columns = { 0, 0, 1 };
			string[] expected = { "Alpha bravo Charlie", "Charlie bravo Alpha", "Alpha Charlie bravo" };
			for( int i=0; i<columns.Length; i++ )
			{
				columnClick.Invoke( _list, new object[] { new ColumnClickEventArgs( columns[i] ) } );
				Assert.AreEqual( expected[i], _list.Items[0].Text + " " + _list.Items[1].Text + " " + _list.Items[2].Text );
			}
		}

		[Test]
		public void About_ShowsTitleVersionDescriptionAndCopyright()
		{
			string text = null;
			WhenShown( "About Blipper", delegate( Form f )
			{
				// The texts of groupBox1's controls are joined with "|"; text starts null, which
				// concatenation treats as empty.
				foreach( Control c in f.Controls["groupBox1"].Controls )
					text += c.Text + "|";
				Press( f, "OK" );
			} );
			Click( 3, 0 );
			Version v = typeof( FrmMain ).Assembly.GetName().Version;
			StringAssert.StartsWith( "Blipper v" + v.Major + "." + v.Minor + "|Opens, edits and saves MXO blip files.|Copyright ", text );
		}

		[Test]
		public void FileFormat_ReadsBackWhatItWrites()
		{
			string path = Path.Combine( _dir, "long.cfg" );
			// A 40000-character name and an empty name test name lengths at both extremes.
			WriteFile( path, NewBlip( new string( 'n', 40000 ), DistrictType.OneZero, 1234.5678 ), NewBlip( "", DistrictType.WidowsMoor, -0.25 ) );
			BlipCollection read = ReadFile( path );
			Assert.AreEqual( 2, read.Blips.Count );
			Blip first = (Blip) read.Blips[0], second = (Blip) read.Blips[1];
			Assert.AreEqual( new string( 'n', 40000 ) + " OneZero 1234.5678 1235.5678 -1234.5678", first.Name + " " + first.District + " " + first.X + " " + first.Y + " " + first.Z );
			Assert.AreEqual( " WidowsMoor -0.25", second.Name + " " + second.District + " " + second.X );
			using( FileStream s = File.OpenRead( path ) )
			{
				new BlipCollection( s );
				// The reader must consume the whole file, leaving no trailing bytes.
				Assert.AreEqual( s.Length, s.Position );
			}
		}

		[Test]
		public void UserCoordinates_RoundUpAndStoreHundreds()
		{
			// Worked: X of 250 reads as user 3, Z of -250 as -2, and setting UserX to 3 stores
			// 300.
			Blip b = NewBlip( "", DistrictType.Yuki, 250 );
			Assert.AreEqual( 3, b.UserX );
			Assert.AreEqual( -2, b.UserZ );
			b.UserX = 3;
			Assert.AreEqual( 300, b.X );
		}
	}
}
