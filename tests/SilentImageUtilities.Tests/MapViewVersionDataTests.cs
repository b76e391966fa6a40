/*
 * Checks how MapViewVersionData compares four-part version strings and writes itself to XML.
 * Builds of the same type are ordered by their last number. Against 1.3.Y.904, though, 1.2.X.2004
 * compares as equal. A string without four parts makes CompareTo throw NullReferenceException on
 * either side. WriteToXML is expected to leave a single MapView entry under a VersionInfo root,
 * replacing the earlier one.
 */
using System;
using System.IO;
using System.Xml;
using SilentImageUtilities;
using Xunit;

namespace SilentImageUtilities.Tests
{
    public class MapViewVersionDataTests
    {
        [Fact]
        public void BuildsOfOneTypeAreOrderedAndOtherTypesAreNot()
        {
            MapViewVersionData older = new MapViewVersionData("1.2.X.904");
            MapViewVersionData newer = new MapViewVersionData("1.2.X.2004");

            // 904 < 2004 holds as numbers, while "904" sorts after "2004" as text, so the build
            // part is compared as a number.
            Assert.True(older.CompareTo(newer) < 0);
            Assert.True(newer.CompareTo(older) > 0);
            Assert.Equal(0, newer.CompareTo(new MapViewVersionData("1.2.X.2004")));
            Assert.Equal(0, newer.CompareTo(new MapViewVersionData("1.3.Y.904")));
        }

        [Fact]
        public void AVersionWithoutFourPartsCannotBeCompared()
        {
            MapViewVersionData good = new MapViewVersionData("1.2.X.2004");
            MapViewVersionData bad = new MapViewVersionData("1.2.2004");

            Assert.Throws<NullReferenceException>(() => bad.CompareTo(good));
            Assert.Throws<NullReferenceException>(() => good.CompareTo(bad));
        }

        [Fact]
        public void WriteToXmlKeepsOneEntry()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                MapViewVersionData first = new MapViewVersionData("1.2.X.904");
                first.PromptDate = new DateTime(2026, 3, 9);
                first.WriteToXML(path);
                // Prompted, never set here, is written as False. promptedOn gives month, day and
                // year without leading zeros.
                Assert.Equal("<MapView version=\"1.2.X.904\" prompted=\"False\" promptedOn=\"3/9/2026\" />", Entries(path));

                MapViewVersionData second = new MapViewVersionData("1.2.X.2004");
                second.Prompted = true;
                second.PromptDate = new DateTime(2026, 12, 13);
                // A second write to the same file replaces the first entry instead of adding
                // another.
                second.WriteToXML(path);
                Assert.Equal("<MapView version=\"1.2.X.2004\" prompted=\"True\" promptedOn=\"12/13/2026\" />", Entries(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The content of the VersionInfo root of the file
        /// </summary>
        private static string Entries(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // The root has to be VersionInfo before its content is returned.
            Assert.Equal("VersionInfo", doc.DocumentElement.Name);
            return doc.DocumentElement.InnerXml;
        }
    }

    public class UserFieldTests
    {
        [Fact]
        public void WritesNameAndValue()
        {
            // UserField is a struct, so its fields are set without new.
            UserField field;
            field.name = "Camera Model";
            field.val = "Hunter";

            // ToString joins name and value with ": ", and ToCSVString with a bare comma.
            Assert.Equal("Camera Model: Hunter", field.ToString());
            Assert.Equal("Camera Model,Hunter", field.ToCSVString());
        }
    }
}
