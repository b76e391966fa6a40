/*
 * Checks Keyword's text conversions by round trips and edge cases. These cover possible values
 * joined with " | " and marked " (hidden)", safe ids, type names, census values of the form "name
 * [count]", and equality. PossibleValue is a struct, so Value fills its fields directly, and the
 * assertions compare entries by value.
 */
using System;
using System.Collections;
using SilentImageUtilities;
using Xunit;

namespace SilentImageUtilities.Tests
{
    public class KeywordTests
    {
        private static PossibleValue Value(string text, bool hidden)
        {
            // Declared without new; the struct counts as assigned only once both fields are set.
            PossibleValue value;
            value.ValueString = text;
            value.IsHidden = hidden;
            return value;
        }

        [Fact]
        public void ValuesAndTheirTextReadEachOtherBack()
        {
            ArrayList values = new ArrayList { Value("Doe", false), Value("Buck", true), Value("Fawn", false) };

            string text = Keyword.ValuesToString(values);

            // A hidden value gets " (hidden)" after its text. Reading the text back gives the same
            // values in the same order, both through StringToValues and through the last argument
            // of the Keyword constructor.
            Assert.Equal("Doe | Buck (hidden) | Fawn", text);
            Assert.Equal(values.ToArray(), Keyword.StringToValues(text).ToArray());
            Assert.Equal(values.ToArray(), new Keyword("7", "Deer", KeywordTypeEnum.CategoricalSingleSelect, text).Values.ToArray());
        }

        [Fact]
        public void EmptyTextHasNoValuesAndABareHiddenMarkIsText()
        {
            // Empty text gives no values, not one empty value.
            Assert.Empty(Keyword.StringToValues(""));
            // A " (hidden)" with no text before it is kept as the value text and not taken as a
            // mark, whether or not other entries follow.
            Assert.Equal(new object[] { Value(" (hidden)", false), Value("A", false) }, Keyword.StringToValues(" (hidden) | A").ToArray());
            Assert.Equal(new object[] { Value(" (hidden)", false) }, Keyword.StringToValues(" (hidden)").ToArray());
        }

        [Fact]
        public void SafeIdReplacesEveryOtherCharacterWithAnUnderscore()
        {
            // The prefix "kn_" goes first. Letters and digits stay, and the space, '-' and '.'
            // each become '_'.
            Assert.Equal("kn_Buck_Size", Keyword.KeywordNameToSafeId("Buck Size"));
            Assert.Equal("kn_a_b_9_Z", Keyword.KeywordNameToSafeId("a-b.9_Z"));
        }

        [Fact]
        public void TypeNamesReadBackAndAnUnknownNameGivesTheDefault()
        {
            foreach (KeywordTypeEnum type in Enum.GetValues(typeof(KeywordTypeEnum)))
            {
                // Each member of the enum has to survive going to its name and back.
                Assert.Equal(type, Keyword.KeywordTypeStringToEnum(Keyword.KeywordTypeEnumToString(type)));
            }
            // An unknown name and an empty name both fall back to DefaultKeywordType.
            Assert.Equal(Keyword.DefaultKeywordType, Keyword.KeywordTypeStringToEnum("binary"));
            Assert.Equal(Keyword.DefaultKeywordType, Keyword.KeywordTypeStringToEnum(""));
        }

        [Fact]
        public void CensusValuesReadBack()
        {
            string name;
            double count;

            // ParseCensusValue returns true on an error, so false here means success. "Turkey Hen"
            // and 2.5 come back unchanged, space and fraction included.
            Assert.False(Keyword.ParseCensusValue(Keyword.ConstructCensusValue("Turkey Hen", 2.5), out name, out count));
            Assert.Equal("Turkey Hen", name);
            Assert.Equal(2.5, count);
        }

        /// <summary>
        /// Each case lacks one part of "name [number]": the "[", the name, the "]", the count, or a
        /// numeric count. "ab" has no brackets at all.
        /// </summary>
        [Theory]
        [InlineData("Turkey 3]")]
        [InlineData(" [3]")]
        [InlineData("Turkey [3")]
        [InlineData("Turkey []")]
        [InlineData("Turkey [three]")]
        [InlineData("ab")]
        public void MalformedCensusValuesAreErrors(string text)
        {
            string name;
            double count;

            Assert.True(Keyword.ParseCensusValue(text, out name, out count));
        }

        [Fact]
        public void KeywordsWithTheSameNameAreEqual()
        {
            Keyword keyword = new Keyword("1", "Buck Size", KeywordTypeEnum.Numeric, "");

            // Equality goes by name alone, so id, type and value text may differ. Case still
            // matters: "Buck size" is a different keyword.
            Assert.True(keyword.Equals(new Keyword("2", "Buck Size", KeywordTypeEnum.Text, "8")));
            Assert.False(keyword.Equals(new Keyword("1", "Buck size", KeywordTypeEnum.Numeric, "")));
        }
    }
}
