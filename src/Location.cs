using System;
using System.Drawing;

using System.Globalization;
namespace SilentImageUtilities
{
        /// <summary>
        /// This class holds a single camera location and its marker position on the site map.
        /// </summary>
        public class Location
        {

            /// <summary>
            /// This data member is the id value associated with the
            /// location name in the database.  This value is set by
            /// calling the Set method in Database.cs.
            /// </summary>
            public  string    id;
            /// <summary>
            /// This data member, pt, is to hold the x and y values of the location.
            /// </summary>
            public  Point    pt;
            /// <summary>
            /// This data member, name, is the value given by the user on the New Location wizz.
            /// The value is stored in the database via Database.cs -> SetLocation(...).  The
            /// value is then read back out of the database when the Site is loaded.
            /// </summary>
            public  string    name;
            /// <summary>
            /// This data member, desc, is the value given by the user on the New Location wizz.
            /// The value is stored in the database via Database.cs -> SetLocation(...).  The
            /// value is then read back out of the database when the Site is loaded.
            /// </summary>
            public  string    desc;
            /// <summary>
            /// Resolution is the setting to set the Infrared Sensitivity.
            /// High:   select this if you want to capture all Infrared activity in your field of view.
            /// Low:    select this if you want to get rid of unwanted images or videos with Infrared activity in the background
            ///         (may miss some Infrared activity near the background).
            /// OFF:    select this if you do not want any data captured from the Infrared Sensor (does not track time-lapse).
            /// </summary>
            public  int        res;

            /// <summary>
            /// These are not set by any constructor, so they stay at 0 until they are assigned.
            /// </summary>
            public double onlineLatitude;
            public double onlineLongitude;
            public int markerTypeId;
            public int markerSize;

            /// <summary>
            /// Default Location constructor
            /// </summary>
            public Location()
            {
                // The marker position (-10,-10) lies off the visible map and serves as the "not
                // placed yet" position. ParseLocation also uses it as its default.
                pt.X  = -10;
                pt.Y  = -10;
                name  = MapViewConstants.DEFAULT_LOCATION_NAME;
                desc  = "Description";
                res   = 0;
            }

            /// <summary>
            /// Overloaded constructor
            /// </summary>
            /// <param name="nm">Name of Location</param>
            public Location(string nm)
            {
                // The marker starts at the same off-map position as in the parameterless
                // constructor.
                pt.X  = -10;
                pt.Y  = -10;
                name  = nm;
                desc  = "";
                res   = 0;
            }

            /// <summary>
            /// Overloaded constructor
            /// </summary>
            /// <param name="nm">Name of Location</param>
            /// <param name="ds">Description of Location</param>
            /// <param name="rs">Resolution [High/Low/Off]</param>
            public Location(string nm, string ds, int rs, Point p)
            {
                // The id and the online marker fields are left at their default values. The caller
                // must set them separately.
                pt   = p;
                name = nm;
                desc = ds;
                res  = rs;
            }

            /// <summary>
            /// String representation of the Location class
            /// </summary>
            /// <returns>string</returns>
            public string LocationToString()
            {
                // The text has the form "name-desc-res-(x,y)", for example "Camera Location
                // 1-Description-0-(-10,-10)". ParseLocation splits this text on "-", so a name or
                // description that contains "-" will not round-trip correctly.
                return String.Format(CultureInfo.CurrentCulture,
                    "{0}-{1}-{2}-({3},{4})", 
                    this.name, this.desc, this.res, this.pt.X, this.pt.Y);
            }

        }
}
