/*
 * Lists the kinds of value a keyword can hold: binary, categorical, numeric, text.
 */
namespace SilentImageUtilities
{
	public enum KeywordTypeEnum
	{
		Binary,
		CategoricalCensus,
		CategoricalMultiSelect,
		CategoricalSingleSelect,
		Numeric,
		Text
	}
}
