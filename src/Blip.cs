/*
 * Holds one named point with three double coordinates and a district, and reads or writes it as a
 * binary record. The record is a 2-byte character count, the UTF-16 name, a 4-byte block, three
 * 8-byte doubles and a 4-byte district, in BitConverter's byte order. The stream constructor reads
 * exactly what Write emits.
 */
using System;

namespace Velsarex.MXO.Blipper
{
	public class Blip
	{
		#region Variables
		private string _name;
		private double _x;
		private double _y;
		private double _z;
		private DistrictType _district;
		#endregion

		#region Accessors
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Truncating keeps the length within the 16-bit prefix that Write stores, so its
				// cast cannot wrap.
				if(value.Length > ushort.MaxValue)
					_name = value.Substring( 0, ushort.MaxValue );
				else
					_name = value;
			}
		}
		public double X
		{
			get
			{
				return _x;
			}
			set
			{
				_x = value;
			}
		}
		/// <summary>
		/// X in units of 100, rounded up. An X of 250.0 reads as 3, and setting 3 stores 300.0, so
		/// a round trip can change X.
		/// </summary>
		public int UserX
		{
			get
			{
				return convertToUser( X );
			}
			set
			{
				X = convertToInternal( value );
			}
		}
		public double Y
		{
			get
			{
				return _y;
			}
			set
			{
				_y = value;
			}
		}
		public int UserY
		{
			get
			{
				return convertToUser( Y );
			}
			set
			{
				Y = convertToInternal( value );
			}
		}
		public double Z
		{
			get
			{
				return _z;
			}
			set
			{
				_z = value;
			}
		}
		public int UserZ
		{
			get
			{
				return convertToUser( Z );
			}
			set
			{
				Z = convertToInternal( value );
			}
		}
		public DistrictType District
		{
			get
			{
				return _district;
			}
			set
			{
				_district = value;
			}
		}
		#endregion

		public Blip()
		{
			_name = String.Empty;
			_district = DistrictType.RichlandWestview;
		}

		/// <summary>
		/// The stream must be positioned at the start of a record and must support Seek.
		/// </summary>
		public Blip( System.IO.Stream s )
		{
			byte[] buffer = new byte[2];
			s.Read( buffer, 0, 2 );
			// The prefix is the unsigned count that Write writes. It counts UTF-16 characters, so it
			// is doubled to get the byte count.
			int nameLength = checked( BitConverter.ToUInt16(buffer,0)*2 );
			byte[] nameBytes = new byte[nameLength];
			s.Read( nameBytes, 0, nameLength );
			Name = System.Text.Encoding.Unicode.GetString( nameBytes, 0, nameLength );

			// The block's first byte is a count, and count*2+1 further bytes are skipped. For
			// Write's block the byte is 1, so 3 more bytes are skipped and all 4 are consumed.
			s.Read( buffer, 0, 1 );
			byte faceBytes = buffer[0];
			s.Seek( faceBytes * 2 + 1, System.IO.SeekOrigin.Current );

			buffer = new byte[8];
			s.Read( buffer, 0, 8 );
			X = BitConverter.ToDouble( buffer, 0 );
			s.Read( buffer, 0, 8 );
			Y = BitConverter.ToDouble( buffer, 0 );
			s.Read( buffer, 0, 8 );
			Z = BitConverter.ToDouble( buffer, 0 );

			s.Read( buffer, 0, 4 );
			try
			{
				District = (DistrictType) BitConverter.ToUInt32( buffer, 0 );
			}
			catch( InvalidCastException )
			{
			}
		}

		public void Write( System.IO.Stream s )
		{
			byte[] middle = new byte[4];
			middle[0] = 0x01;
			middle[2] = 0x20;

			s.Write( BitConverter.GetBytes( (ushort) Name.Length ), 0, 2 );
			s.Write( System.Text.Encoding.Unicode.GetBytes( Name ), 0, Name.Length * 2 );
			s.Write( middle, 0, middle.Length );
			s.Write( BitConverter.GetBytes( X ), 0, 8 );
			s.Write( BitConverter.GetBytes( Y ), 0, 8 );
			s.Write( BitConverter.GetBytes( Z ), 0, 8 );
			s.Write( BitConverter.GetBytes( (uint) District ), 0, 4 );
		}
		
		/// <summary>
		/// Rounds toward positive infinity, so -250.0 gives -2. Because of checked, results beyond
		/// int range throw OverflowException instead of wrapping.
		/// </summary>
		private int convertToUser( double coord )
		{
			return checked( (int) Math.Ceiling( coord / 100.0 ) );
		}

		private double convertToInternal( int coord )
		{
			return coord * 100.0;
		}
	}
}
