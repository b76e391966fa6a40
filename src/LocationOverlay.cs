using System;
using System.Collections;
using System.Drawing;


using System.Globalization;

namespace SilentImageUtilities
{
    /// <summary>
    /// This class stores all information about the locations.  It also checks if the
    /// point being passed into the overlay intersects with an existing point, and parses
    /// location entries read from the cfg file.
    /// </summary>
    public class LocationOverlay
    {
        /// <summary>
        /// String to hold the name of the current configuration file (*.cfg)
        /// </summary>
        string pathName;
        /// <summary>
        /// Array list of type Location (set by class creator)
        /// </summary>
        private ArrayList locs = new ArrayList(50);
        /// <summary>
        /// This is the size in pixels of the marker on the site map.
        /// </summary>
        private Size mapIconSize = new Size(5, 5);
        public Size MapIconSize
        {
          get{return this.mapIconSize;}
          set{this.mapIconSize = value;}
        }

        public LocationOverlay(String dataPath)
        {
            pathName = dataPath;
        }
        /// <summary>
        /// Every indexed accessor here throws ArgumentOutOfRangeException for an index outside
        /// 0..GetSize()-1.
        /// </summary>
        public Point GetPoint(int index)
        {
            return ((Location)locs[index]).pt;
        }
        public int GetIcon(int index)
        {
            return ((Location)locs[index]).res;
        }

        public int GetOnlineIcon(int index)
        {
            return ((Location)locs[index]).markerTypeId;
        }

        public string GetName(int index)
        {
            return ((Location)locs[index]).name;
        }

        public string GetId(int index)
        {
            return ((Location)locs[index]).id;
        }

        public string GetDesc(int index)
        {
            return ((Location)locs[index]).desc;
        }

        public Location GetLocation(int index)
        {
            return (Location)locs[index];
        }

        public int GetSize()
        {
            return locs.Count;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so any change made through it affects the
        /// overlay directly.
        /// </summary>
        public System.Collections.ArrayList GetLocations()
        {
            return locs;
        }

        public void SetIcon(int index, int val)
        {
            // Location is a class, so tempLoc refers to the same object in the list. Writing it
            // back to the list changes nothing further.
            Location tempLoc = (Location)locs[index];
            tempLoc.res = val;
            locs[index] = tempLoc;
        }

        public void SetName(int index, string str)
        {
            Location tempLoc = (Location)locs[index];

            tempLoc.name = str;
            locs[index] = tempLoc;
        }

        public void SetDesc(int index, string str)
        {
            Location tempLoc = (Location)locs[index];

            tempLoc.desc = str;
            locs[index] = tempLoc;
        }

        public void SetLocation(int index, Location loc)
        {
            locs[index] = loc;
        }

        /// <summary>
        /// Replaces everything from the last "." onward with ".cfg". For example, "sites\\a.map"
        /// becomes "sites\\a.cfg". A path without any "." makes Substring throw.
        /// </summary>
        public void SetPath(string str)
        {
            pathName = str;
            pathName = pathName.Substring(0, pathName.LastIndexOf(".", StringComparison.InvariantCultureIgnoreCase));
            pathName = pathName.Insert(pathName.Length, ".cfg");
        }

        public void Clear()
        {
            locs.Clear();
        }

        /// <summary>
        /// Names are compared without regard to letter case. A location whose name duplicates an
        /// existing one is ignored without any error.
        /// </summary>
        public void AddPoint(Location od)
        {
            if (IsLocation(od.name) < 0)
            {

                locs.Add(od);
            }
        }

        /// <summary>
        /// Removing an entry shifts the indexes of every later location down by one.
        /// </summary>
        public void Remove(int index)
        {
            locs.RemoveAt(index);

        }

        /// <summary>
        /// Checks to see if the given point is contained in or is near a given location.  If so,
        /// return the index of that location.  If not, return a -1.
        /// </summary>
        /// <param name="pt">Point</param>
        /// <returns>int</returns>
        public int IsLocation(Point pt)
        {
            int res = -1;
            int count = 0;

            foreach (Location od in locs)
            {
                if( pt.X >= od.pt.X )
                {
                    if ((pt.X <= (od.pt.X + this.MapIconSize.Width)) && (pt.Y <= od.pt.Y))
                    {
                        if ((pt.Y >= (od.pt.Y - this.MapIconSize.Height)))
                        {
                            res = count;
                        }
                    }
                }
                count++;
            }

            return res;
        }

        /// <summary>
        /// The name match ignores letter case, using the invariant culture. When duplicates exist,
        /// the last match wins. A null str throws an exception.
        /// </summary>
        public int IsLocation(string str)
        {
            int res = -1;
            int count = 0;
            foreach (Location od in locs)
            {
                if (od.name.ToLower(CultureInfo.InvariantCulture).CompareTo(str.ToLower(CultureInfo.InvariantCulture)) == MapViewConstants.COMPARE_EQUAL)
                {
                    res = count;
                }
                count++;
            }
            return res;
        }

        /// <summary>
        /// This method checks to see if the Point in question will interfere with any
        /// previously existing points.
        /// 
        /// If it is within an accepted x/y tolerance returns true.  If not, returns
        /// a false value.
        /// </summary>
        /// <param name="pt">Point</param>
        /// <returns>bool</returns>
        public bool NewLocationCheck(Point pt)
        {
            bool res = true;
            foreach (Location od in locs)
            {
                if (Math.Abs(pt.X - od.pt.X) < this.MapIconSize.Width)
                {

                    if (Math.Abs(pt.Y - od.pt.Y) < this.MapIconSize.Height)
                    {
                        res = false;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reads text in the "name-desc-res-(x,y)" format written by LocationToString, then adds it
        /// as a location. Text that is malformed makes IndexOf, Substring or Convert throw an
        /// exception; that entry is then not added and false is returned.
        /// </summary>
        public bool ParseLocation(string str)
        {
            int start = 0, next = 0;

            var od = new Location
            {
                name = null,
                desc = null,
                pt = new Point(-10, -10),
                res = 1
            };

            try
            {
                // The name is taken up to the first "-", so a name that contains "-" is cut short
                // at that point.
                next = str.IndexOf("-", start, str.Length, StringComparison.InvariantCultureIgnoreCase);
                od.name = str.Substring(0, next);

                start = next + 1;
                next = str.IndexOf("-", start, str.Length - start, StringComparison.InvariantCultureIgnoreCase);
                od.desc = str.Substring(start, (next - start));

                // When this search for "-" fails, it returns -1, and the Substring call that
                // follows then throws.
                next = next + 1;
                start = str.IndexOf("-", next, (str.Length - next), StringComparison.InvariantCultureIgnoreCase);
                od.res = Convert.ToInt32(str.Substring(next, (start - next)), 10);

                start = start + 1;
                next = str.IndexOf("(", start, (str.Length - start), StringComparison.InvariantCultureIgnoreCase);

                // update next pointer to first char after '('
                next = next + 1;
                // Because Convert.ToInt32 accepts a leading minus sign, a negative X such as "-10"
                // within the parentheses parses correctly.
                start = str.IndexOf(",", next, (str.Length - next), StringComparison.InvariantCultureIgnoreCase);
                
                od.pt.X = Convert.ToInt32(str.Substring(next, (start - next)), 10);

                start = start + 1;

                next = str.IndexOf(")", start, (str.Length - start), StringComparison.InvariantCultureIgnoreCase);

                od.pt.Y = Convert.ToInt32(str.Substring(start, (next - start)), 10);

                // AddPoint ignores any entry whose name already exists, so parsing the same line
                // twice adds it only once.
                this.AddPoint(od);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
