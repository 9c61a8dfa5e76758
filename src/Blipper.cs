/*
 * Builds the main form, passes it an optional file path and runs it.
 */
using System;

namespace Velsarex.MXO.Blipper
{
	public class Blipper
	{
		[STAThread]
		private static void Main( string[] args )
		{
			FrmMain f = new FrmMain();
			if( args.Length > 0 )
				f.OpenFile( args[0] );
			System.Windows.Forms.Application.Run( f );
		}
	}
}
