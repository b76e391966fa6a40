using System;

namespace SilentImageUtilities
{
	//This structure is used to store the possible values for a Categorical Single Select or Multi Select Keyword.
	//Each value has two properities. A string containing the text for the value and a bool to note if the value is hidden.
	/// <summary>
	/// As a struct it copies by value, so edits to a copy never reach the stored list.
	/// </summary>
	public struct PossibleValue
	{
		public string ValueString;
		public bool IsHidden;
	}
}
