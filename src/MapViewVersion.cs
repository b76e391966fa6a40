/*
 * Map view editions with explicit values 0 to 2, so integer conversions stay fixed.
 */
namespace SilentImageUtilities
{
	public enum MapViewVersion
	{
		Professional = 0,
		Recreational = 1,
		SilentImage  = 2
	}
}
