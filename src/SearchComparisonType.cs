	/*
	 * Value kinds a search comparison works on; categorical also has a census variant.
	 */
	namespace SilentImageUtilities
	{
		public enum SearchComparisonType
		{
			Numeric,
			Text,
			Date,
			Categorical,
			CategoricalWithCensus
		};
    }
