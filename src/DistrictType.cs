namespace Velsarex.MXO.Blipper
{
	/// <summary>The valid districts for MXO in version 1.2.0.</summary>
	public enum DistrictType : uint
	{
		/// <summary>Blip is in the Richland/Westview district.</summary>
		RichlandWestview = 0x00C,

		/// <summary>Blip is in International district.</summary>
		International = 0x0A9,

		/// <summary>Blip is in Downtown district.</summary>
		Downtown = 0x007,

		/// <summary>Blip is in the Yuki district.</summary>
		Yuki = 0x1E1,

		/// <summary>Blip is in the Sakura district.</summary>
		Sakura = 0x1F6,

		/// <summary>Blip is in the Ashen Courte district.</summary>
		Ashencourte = 0x1E4,

		/// <summary>Blip is in the Widows Moor district.</summary>
		WidowsMoor = 0x1F5,

		/// <summary>Blip is in the 110 district.</summary>
		OneZero = 0x1F7,

		/// <summary>Blip is in the 011 district.</summary>
		ZeroOne = 0x1D6
	}
}
