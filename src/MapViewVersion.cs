namespace SilentImageUtilities
{
	public enum MapViewVersion
	{
		/// <summary>
		/// Explicit numbers keep stored or compared values stable if members are reordered.
		/// </summary>
		Professional = 0,
		Recreational = 1,
		SilentImage  = 2
	}
}
