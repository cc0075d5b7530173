namespace LorvoVia.Foundation.Helpers
{
	/// <summary>
	/// Word colour values indexed by <see cref="LorvoVia.Foundation.Enums.WordColor"/>: "auto" for Auto,
	/// then hex codes without a leading hash.
	/// </summary>
	public static class WordColorHelper
	{
		public static readonly string[] Colors =
		{
			"auto",   // Auto
			"C00000", // Dark_Red
			"FF0000", // Red
			"FFC000", // Orange
			"FFFF00", // Yellow
			"92D050", // Light_Green
			"00B050", // Green
			"00B0F0", // Light_Blue
			"0070C0", // Blue
			"002060", // Dark_Blue
			"7030A0", // Purple
			"FFFFFF", // White
			"000000", // Black
			"C0C0C0", // Light_Grey
			"808080"  // Dark_Grey
		};
	}
}
