/*
 * Names the states of a collapsible splitter, including two in-between transition states.
 */
namespace SilentImageUtilities
{
	public enum CollapsibleSplitterState
	{
		Collapsed,
		Expanding,
		Expanded,
		Collapsing
	}
}
