namespace SilentImageUtilities
{
	//Data structure to represent the comparison operator to use with a search terms value.
	/// <summary>
	/// Defined and NotDefined need no comparison value; the rest compare against one.
	/// </summary>
	public enum SearchComparisonOperator
	{
		Defined,
		NotDefined,
		LT,
		GT,
		LTE,
		GTE,
		NE,
		Equals,
		Contains,
		StartsWith,
		EndsWith
	}
}
