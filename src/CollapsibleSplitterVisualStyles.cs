/*
 * Lists the five visual styles a collapsible splitter can use.
 */
namespace SilentImageUtilities
{
	public enum CollapsibleSplitterVisualStyles
	{
		Mozilla,
		XP,
		Win9x,
		DoubleDots,
		Lines
	}
}
