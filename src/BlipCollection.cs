/*
 * Keeps an ordered list of Blip records and stores it as a 2-byte count, that many records and 4
 * trailing bytes.
 */
using System;
using System.Collections;

namespace Velsarex.MXO.Blipper
{
	public class BlipCollection
	{
		#region Variables
		private ArrayList _blips;
		#endregion

		#region Accessors
		public ArrayList Blips
		{
			get
			{
				return _blips;
			}
		}
		#endregion

		public BlipCollection()
		{
			_blips = new ArrayList();
		}

		public BlipCollection( System.IO.Stream s )
		{
			_blips = new ArrayList();

			byte[] buffer = new byte[2];
			s.Read( buffer, 0, 2 );
			for( ushort i=BitConverter.ToUInt16(buffer,0); i>0; i-- )
			{
				Blips.Add( new Blip( s ) );
			}

			// Steps over the 4 bytes that Write appends after the records.
			s.Seek( 4, System.IO.SeekOrigin.Current );
		}

		public void Write( System.IO.Stream s )
		{
			ushort count;
			// Caps the count at 65535, and the loop stops after that many records so the prefix
			// matches what follows.
			if( Blips.Count <= ushort.MaxValue )
				count = (ushort) Blips.Count;
			else
				count = ushort.MaxValue;

			s.Write( BitConverter.GetBytes( count ), 0, 2 );
			
			ushort counter = 0;
			foreach( Blip b in Blips )
			{
				b.Write( s );
				counter++;
				if( counter == count )
					break;
			}

			s.Write( new byte[4], 0, 4 );
		}
	}
}
