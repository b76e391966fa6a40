using System;
using System.Collections;

using System.Globalization;

namespace SilentImageUtilities
{
    /// <summary>
    /// Summary description for Keyword.
    /// </summary>
    public class Keyword
    {
        /// <summary>
        /// Creates a keyword with an empty id and name, no values, and the default type.
        /// </summary>
        public Keyword()
        {
        }

        // when seaching for keywords in an image, keywords will be equal when their names
        // are equal, this allows us to search for a keyword only knowing its name, so
        // we don't need to search for a full keyword specifying all the data.
        public override bool Equals(object obj)
        {
            // Two keywords compare equal when their names match, whatever their id, type or
            // values. Because GetHashCode is not overridden, keywords should not be used as keys
            // in hash-based collections.
            if (obj is Keyword && name == ((Keyword)obj).name)
                return true;

            return base.Equals(obj);
        }




        // this should always be a string rep of a DEC number
        private string    id = "";
        /// <summary>
        /// The v argument is split with StringToValues. An empty string gives no values, and a null
        /// string throws an exception.
        /// </summary>
        public Keyword (string i, string n, KeywordTypeEnum t, string v)
        {
            id = i;
            name = n;
            keywordType = t;
            values = StringToValues(v);
        }
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        private string    name = "";


        #region PropertiesAndStaticMethods

        /// <summary>
        /// This type is also the fallback that KeywordTypeStringToEnum returns for any string it
        /// does not recognise.
        /// </summary>
        public static KeywordTypeEnum DefaultKeywordType = KeywordTypeEnum.CategoricalMultiSelect;
        /// <summary>
        /// This value is used for all defined binary keywords to specify to the user
        /// that the keyword is set.
        /// </summary>
        public static String ValueForDefinedBinaryKeywordType = "Yes";

        private ArrayList values = new ArrayList();
        private KeywordTypeEnum keywordType = DefaultKeywordType;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public ArrayList Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }
        public KeywordTypeEnum KeywordType
        {
            get
            {
                return keywordType;
            }
            set
            {
                keywordType = value;
            }
        }
        #endregion PropertiesAndStaticMethods
        #region StaticFunctions
        /// <summary>
        /// Joins the values with " | " and marks hidden values with " (hidden)". For example,
        /// values A and B where B is hidden produce "A | B (hidden)". Every entry must be a
        /// PossibleValue, otherwise the cast throws. StringToValues reverses this conversion.
        /// </summary>
        public static string ValuesToString(System.Collections.ArrayList data)
        {
            string output = "";
            // iterate thru the array and concatenate the strings with a seperator.
            for (int X = 0; X < data.Count; X++)
            {
                if (X > 0)
                {
                    // The separator is written before every item except the first, so the result
                    // never ends with " | ".
                    output = String.Format(CultureInfo.CurrentCulture,"{0} | ", output);
                }
                PossibleValue PV = (PossibleValue)data[X];
                if (PV.IsHidden)
                {
                    output = String.Format(CultureInfo.CurrentCulture,"{0}{1} (hidden)", output, PV.ValueString);
                }
                else
                {
                    output = String.Format(CultureInfo.CurrentCulture,"{0}{1}", output, PV.ValueString);
                }
            }
            return output;
        }

        /// <summary>
        /// Reverses ValuesToString. The text is split on " | ", and a trailing " (hidden)" on any
        /// piece sets IsHidden. An empty string gives an empty list. A string with no separators
        /// gives one value.
        /// </summary>
        public static System.Collections.ArrayList StringToValues(string data)
        {
            ArrayList values = new ArrayList();
            const string HIDDEN_STRING = " (hidden)";

            if (data.Length > 0)
            {
                int strStartIndex = 0;
                int strEndIndex = data.Length;

                // start iterating thru the string & add the pieces between ','
                int nextTokenIndex = data.IndexOf(" | ", strStartIndex, StringComparison.Ordinal);

                // reset values ptr
                values.Clear();
                // A string that starts with " | " has an empty first value.
                while (nextTokenIndex >= 0)
                {
                    // parse the string containing up to the next seperator and add it to the array list
                    string temp = data.Substring(strStartIndex, nextTokenIndex - strStartIndex);
                    // see if this string end with the hidden attribute that we append for legacy custom values (hack) 
                    bool fIsHidden = false;
                    // The test is strictly greater than the suffix length, so a piece that is
                    // exactly " (hidden)" is kept as the literal text rather than becoming an
                    // empty hidden value.
                    if (temp.Length > HIDDEN_STRING.Length)
                    {
                        if (temp.EndsWith(HIDDEN_STRING, StringComparison.OrdinalIgnoreCase))
                        {
                            fIsHidden = true;
                            temp = temp.Substring(0, (temp.Length - HIDDEN_STRING.Length));
                        }
                    }
                    PossibleValue pv;
                    pv.ValueString = temp;
                    pv.IsHidden = fIsHidden;
                    values.Add(pv);

                    // update our pointer into the huge string
                    strStartIndex = nextTokenIndex + 3;
                    nextTokenIndex = data.IndexOf(" | ", strStartIndex, StringComparison.Ordinal);
                }

                // either we didn't find any seperators, or we've reached the end of the 
                // seperators, so add whats left to the array list
                string lastValue = data.Substring(strStartIndex, strEndIndex - strStartIndex);
                bool fLastIsHidden = false;
                if (lastValue.Length > HIDDEN_STRING.Length)
                {
                    if (lastValue.EndsWith(HIDDEN_STRING, StringComparison.OrdinalIgnoreCase))
                    {
                        fLastIsHidden = true;
                        lastValue = lastValue.Substring(0, (lastValue.Length - HIDDEN_STRING.Length));
                    }
                }
                PossibleValue lastPV;
                lastPV.ValueString = lastValue;
                lastPV.IsHidden = fLastIsHidden;
                values.Add(lastPV);
            }
            return values;
        }

        /// <summary>
        /// Makes an identifier from a name by prefixing "kn_" and replacing each character outside
        /// [A-Za-z0-9_] with "_". For example, "Buck Size" becomes "kn_Buck_Size". Different names
        /// can produce the same identifier, such as "a b" and "a-b".
        /// </summary>
        public static String KeywordNameToSafeId(String keywordName)
        {
            const string KEYWORD_ID_PREFIX = "kn_";
            String resultId = KEYWORD_ID_PREFIX;

            for (int i=0; i<keywordName.Length; i++)
            {
                Char c = keywordName[i];
                if ((c >= Char.Parse("a") && c <= Char.Parse("z")) ||
                    (c >= Char.Parse("A") && c <= Char.Parse("Z")) ||
                    (c >= Char.Parse("0") && c <= Char.Parse("9")) ||
                    (c == Char.Parse("_")))
                {
                    resultId += c;
                }
                else
                {
                    resultId += "_";
                }
            }
            return resultId;
        }

        /// <summary>
        /// Returns the display and storage string for a type. KeywordTypeStringToEnum must accept
        /// exactly these strings.
        /// </summary>
        public static String KeywordTypeEnumToString(KeywordTypeEnum typeEnum)
        {
            switch (typeEnum)
            {
                case KeywordTypeEnum.Binary:
                    return "Binary";
                case KeywordTypeEnum.CategoricalCensus :
                    return "Categorical Census";
                case KeywordTypeEnum.CategoricalMultiSelect:
                    return "Categorical Multi Select";
                case KeywordTypeEnum.CategoricalSingleSelect:
                    return "Categorical Single Select";
                case KeywordTypeEnum.Numeric:
                    return "Numeric";
                case KeywordTypeEnum.Text:
                    return "Text";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any other string, including an empty one, returns
        /// DefaultKeywordType and never throws.
        /// </summary>
        public static KeywordTypeEnum KeywordTypeStringToEnum(String typeString)
        {
            switch (typeString)
            {
                case "Binary":
                    return KeywordTypeEnum.Binary;
                case "Categorical Census":
                    return KeywordTypeEnum.CategoricalCensus;
                case "Categorical Multi Select":
                    return KeywordTypeEnum.CategoricalMultiSelect;
                case "Categorical Single Select":
                    return KeywordTypeEnum.CategoricalSingleSelect;
                case "Numeric":
                    return KeywordTypeEnum.Numeric;
                case "Text":
                    return KeywordTypeEnum.Text;
                default:
                    return DefaultKeywordType;
            }
        }

        /// <summary>
        /// Produces text of the form "name [number]" using the current culture. For example, in a
        /// culture that uses a decimal comma, "Buck" and 2.5 give "Buck [2,5]". ParseCensusValue
        /// also parses with the current culture, so the text only reads back correctly under the
        /// same culture.
        /// </summary>
        public static String ConstructCensusValue(String chosenValueString, Double chosenValueDouble)
        {
            return String.Format(CultureInfo.CurrentCulture,"{0} [{1}]", chosenValueString, chosenValueDouble.ToString(CultureInfo.CurrentCulture));
        }

        // ********************************************************
        // Given a census value of the form "stringname [double]",
        // parse it into a string value and a double value.
        // Returns true if it couldn't parse correctly into these
        // two parts, otherwise false.
        // ********************************************************
        public static bool ParseCensusValue(String rawValue, out String chosenValueString, out double chosenValueDouble)
        {
            bool fParseError = false;
            chosenValueString = String.Empty;
            chosenValueDouble = 0;

            // The text must be longer than 2 characters, and " [" must not be at position 0, so
            // the name part is never empty.
            if (rawValue.Length > 2)
            {
                int firstBracketIndex = rawValue.IndexOf(" [", StringComparison.Ordinal);
                if (firstBracketIndex > 0)
                {
                    chosenValueString = rawValue.Substring(0, firstBracketIndex);
                    if (rawValue.Length > firstBracketIndex+2)
                    {
                        String afterFirstBracket = rawValue.Substring(firstBracketIndex+2);
                        int secondBracketIndex = afterFirstBracket.IndexOf("]", StringComparison.Ordinal);
                        // The number must have at least one character before the "]". Anything
                        // after the first "]" is ignored.
                        if (secondBracketIndex > 0)
                        {
                            fParseError = (!Double.TryParse(afterFirstBracket.Substring(0, secondBracketIndex), out chosenValueDouble));
                        }
                        else
                        {
                            fParseError = true;
                        }
                    }
                    else
                    {
                        fParseError = true;
                    }
                }
                else
                {
                    fParseError = true;
                }
            }
            else
            {
                fParseError = true;
            }

            return fParseError;
        }

        #endregion StaticFunctions
    }
}
