/*
 * Checks LocationOverlay's list of map locations: the text form of a Location and parsing it back,
 * lookup by name and by point, removal, and the config path made from a map path. xUnit builds a
 * new instance of the test class for each test. Every test therefore starts with an empty overlay
 * from the field initializer, which the size checks rely on.
 */
using System.Drawing;
using System.Reflection;
using SilentImageUtilities;
using Xunit;

namespace SilentImageUtilities.Tests
{
    public class LocationOverlayTests
    {
        private readonly LocationOverlay overlay = new LocationOverlay("sites/a.cfg");

        [Fact]
        public void ALocationReadsBackFromItsText()
        {
            // The text form joins name, description, res and point with '-'. ParseLocation returns
            // true when it adds the location.
            Assert.True(overlay.ParseLocation(new Location("Creek Stand", "Oak tree", 2, new Point(40, 60)).LocationToString()));
            // A default Location parses too. At index 1 it is expected to have the point (-10,-10)
            // and the default name.
            overlay.ParseLocation(new Location().LocationToString());

            Location creek = overlay.GetLocation(0);
            Assert.Equal("Creek Stand-Oak tree-2-(40,60)", creek.LocationToString());
            Assert.Equal("Oak tree", creek.desc);
            Assert.Equal(2, creek.res);
            Assert.Equal(new Point(40, 60), creek.pt);
            Assert.Equal(new Point(-10, -10), overlay.GetPoint(1));
            Assert.Equal(MapViewConstants.DEFAULT_LOCATION_NAME, overlay.GetName(1));
        }

        [Fact]
        public void MalformedTextAddsNothing()
        {
            // Each of these lacks a part, has a non-numeric res, or has a point missing one
            // bracket. None of them adds an entry.
            overlay.ParseLocation("Creek Stand");
            overlay.ParseLocation("Creek-Oak-two-(40,60)");
            overlay.ParseLocation("Creek-Oak-2-(40,60");
            overlay.ParseLocation("Creek-Oak-2-40,60)");

            // The extra '-' in "Oak-tree" breaks the four-part form, so the Location's own text
            // fails to parse.
            Assert.False(overlay.ParseLocation(new Location("Creek", "Oak-tree", 2, new Point(40, 60)).LocationToString()));

            Assert.Equal(0, overlay.GetSize());
        }

        [Fact]
        public void NamesAreFoundAndKeptUniqueWithoutRegardToCase()
        {
            // "RIDGE" is expected to be skipped because "Ridge" already exists under a different
            // case, so the first description stays. IsLocation by name gives the index, or -1.
            overlay.AddPoint(new Location("Ridge", "first", 0, new Point(1, 1)));
            overlay.AddPoint(new Location("RIDGE", "second", 0, new Point(2, 2)));
            overlay.AddPoint(new Location("Creek"));

            Assert.Equal(2, overlay.GetSize());
            Assert.Equal("first", overlay.GetDesc(0));
            Assert.Equal(0, overlay.IsLocation("rIdGe"));
            Assert.Equal(-1, overlay.IsLocation("Field"));
        }

        [Fact]
        public void MarkersAreFoundUnderAPointAndKeepTheirDistance()
        {
            overlay.AddPoint(new Location("Ridge", "", 0, new Point(100, 100)));
            overlay.AddPoint(new Location("Creek", "", 0, new Point(50, 50)));

            // (53,47) is 3 off Creek at (50,50) on each axis and hits it. (56,47) and (53,44) are
            // 6 off on one axis and miss, so the hit area reaches at least 3 but fewer than 6
            // pixels.
            Assert.Equal(1, overlay.IsLocation(new Point(53, 47)));
            Assert.Equal(-1, overlay.IsLocation(new Point(56, 47)));
            Assert.Equal(-1, overlay.IsLocation(new Point(53, 44)));
            // (46,54), 4 off Creek on each axis, is refused as a new spot. (45,50), 5 off on x
            // only, is accepted.
            Assert.False(overlay.NewLocationCheck(new Point(46, 54)));
            Assert.True(overlay.NewLocationCheck(new Point(45, 50)));
        }

        [Fact]
        public void RemoveShiftsTheLaterLocations()
        {
            overlay.AddPoint(new Location("Ridge"));
            overlay.AddPoint(new Location("Creek"));
            overlay.AddPoint(new Location("Field"));

            // Removing index 0 moves Creek and Field down by one.
            overlay.Remove(0);

            Assert.Equal("Creek", overlay.GetName(0));
            Assert.Equal(1, overlay.IsLocation("Field"));
        }

        [Fact]
        public void SetPathNamesTheConfigurationFileOfAMap()
        {
            // Only the extension of the file name changes, so the dot in the folder "a.b" stays.
            // pathName is private, so reflection reads it.
            overlay.SetPath("sites/a.b/site.map");

            Assert.Equal("sites/a.b/site.cfg", typeof(LocationOverlay).GetField("pathName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overlay));
        }
    }
}
