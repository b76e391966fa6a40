/*
 * Shows a fixed dialog offering an application update, and keeps version records that can be
 * compared and saved to disk. The caller sets VersionDescription and shows the dialog modally;
 * View Updates returns OK and Remind Me Later returns Cancel, so the caller branches on that
 * result. MapViewVersionData splits a dotted version string into a type and a build number when it
 * is constructed, and CompareTo relies on that split. WriteToXML records the version, whether the
 * user was prompted and when, into a VersionInfo file. UserField pairs a name with a value for
 * display or comma-joined output.
 */
namespace SilentImageUtilities
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Holds no logic beyond layout: whether to update is decided by the DialogResult of the button
    /// the user presses.
    /// </summary>
    public class MapViewUpgradeAvailableDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Its text is fixed in InitializeComponent, unlike lblVersionDescription.
        /// </summary>
        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.PictureBox pbSilentImageIcon;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Backing store for the VersionDescription property; it shows placeholder text until a
        /// caller sets it.
        /// </summary>
        private System.Windows.Forms.Label lblVersionDescription;
        /// <summary>
        /// Set as the form's AcceptButton and given DialogResult.OK, so pressing Enter or clicking
        /// it closes the dialog with OK.
        /// </summary>
        private System.Windows.Forms.Button btnViewUpgrades;
        /// <summary>
        /// Owns toolTip1 and is disposed with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public MapViewUpgradeAvailableDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Enter views the updates: without this the first button in the tab order, Remind
            // Me Later, would have the focus and take Enter itself.
            this.ActiveControl = this.btnViewUpgrades;
            // Runs after InitializeComponent, so this caption replaces the formatted one the
            // designer code sets.
            this.Text = MapViewConstants.APPNAME;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components stays null if InitializeComponent never got as far as creating the
                // container.
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Reads and writes the label text directly; nothing else is stored.
        /// </summary>
        public string VersionDescription
        {
            get
            {
                return this.lblVersionDescription.Text;
            }
            set
            {
                // A null assignment is ignored and the previous text stays on screen.
                if( value != null )
                {
                    this.lblVersionDescription.Text = value;
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MapViewUpgradeAvailableDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lblVersionDescription = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.pbSilentImageIcon = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnViewUpgrades = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(8, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(412, 2);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(308, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Remind Me Later";
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.Location = new System.Drawing.Point(48, 40);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(360, 32);
            this.lblNewVersion.TabIndex = 2;
            this.lblNewVersion.Text = string.Format(CultureInfo.CurrentCulture, 
                "A new version of CALBEMEX - {0} is available at the CALBEMEX website.", 
                    GlobalFunctions.GetAppName());
            // 
            // lblVersionDescription
            // 
            this.lblVersionDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVersionDescription.Location = new System.Drawing.Point(48, 96);
            this.lblVersionDescription.Name = "lblVersionDescription";
            this.lblVersionDescription.Size = new System.Drawing.Size(368, 72);
            this.lblVersionDescription.TabIndex = 5;
            this.lblVersionDescription.Text = "Summarize new features here";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(48, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(241, 16);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text =  string.Format(CultureInfo.CurrentCulture,
                "New {0} Version Detected", GlobalFunctions.GetAppName());
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.Location = new System.Drawing.Point(46, 80);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(42, 16);
            this.lblDetails.TabIndex = 7;
            this.lblDetails.Text = "Details:";
            // 
            // pbSilentImageIcon
            // 
            this.pbSilentImageIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbSilentImageIcon.Image")));
            this.pbSilentImageIcon.Location = new System.Drawing.Point(8, 8);
            this.pbSilentImageIcon.Name = "pbSilentImageIcon";
            this.pbSilentImageIcon.Size = new System.Drawing.Size(32, 32);
            this.pbSilentImageIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSilentImageIcon.TabIndex = 8;
            this.pbSilentImageIcon.TabStop = false;
            //
            // btnViewUpgrades
            // 
            this.btnViewUpgrades.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnViewUpgrades.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnViewUpgrades.Location = new System.Drawing.Point(188, 192);
            this.btnViewUpgrades.Name = "btnViewUpgrades";
            this.btnViewUpgrades.Size = new System.Drawing.Size(112, 23);
            this.btnViewUpgrades.TabIndex = 9;
            this.btnViewUpgrades.Text = "&View Updates";
            // 
            // MapViewUpgradeAvailableDlg
            // 
            this.AcceptButton = this.btnViewUpgrades;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(426, 223);
            this.Controls.Add(this.btnViewUpgrades);
            this.Controls.Add(this.pbSilentImageIcon);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersionDescription);
            this.Controls.Add(this.lblNewVersion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapViewUpgradeAvailableDlg";
            this.Text = string.Format(CultureInfo.CurrentCulture,
                "Calbemex - {0}", GlobalFunctions.GetAppName());
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Parses a version string as four dot-separated tokens: the second is the minor number, the
    /// third the version type and the fourth the build.
    /// </summary>
    public class MapViewVersionData
    {
        /// <summary>
        /// Set to null by initialize when the string does not have exactly four tokens; CompareTo
        /// treats that null as a badly built instance.
        /// </summary>
        string versionNumber;

        public string VersionNumber
        {
            get
            {
                return this.versionNumber;
            }
        }

        /// <summary>
        /// Only builds with the same type are ordered against each other in CompareTo.
        /// </summary>
        string versionType = string.Empty;
        /// <summary>
        /// Stays empty if the fourth token is not 3 or 4 characters long.
        /// </summary>
        string buildNumber = string.Empty;

        string description = string.Empty;
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Written as month/day/year with no zero padding.
        /// </summary>
        DateTime promptDate = DateTime.Today;
        public DateTime PromptDate
        {
            get
            {
                return this.promptDate;
            }
            set
            {
                this.promptDate = value;
            }
        }

        bool prompted = false;
        public bool Prompted
        {
            get
            {
                return this.prompted;
            }
            set
            {
                this.prompted = value;
            }
        }

        public MapViewVersionData(string version)
        {
            this.versionNumber = version;
            // Must run before CompareTo so that versionType and buildNumber are filled in.
            this.initialize();
        }

        /// <summary>
        /// Splits on '.', so "5.2.ABC.2004" gives type "ABC" and build "22004".
        /// </summary>
        void initialize()
        {
            string[] tokens = this.versionNumber.Split('.');

            //
            //  Expected tokens count of 4 for normal minor version upgrade.
            //  Other types of upgrades may have additional tokens.
            //
            if (tokens.GetLength(0) == 4)
            {
                this.versionType = tokens[2];

                //
                //  Reassemble the build number
                //  We assume WXY20042. WXY is the version type.
                //  As new features are added, the minor version # ("2" in our example)
                //  will be incremented, unless a new MEOS is accompanied by the new version.
                //  For new MEOSes, the minor version number will remain the same, since the
                //  MEOS will dictate incompatibility with old SW and vv.
                //  "2004" represents our year and month based build # - "20 " = year; "04" = month.
                //  Normally, the year is represented by a 4 digit #, but in the case of 04" - 09,
                //  The year, and build number are represented using 3 digits.
                //
                int buildLength = tokens[3].Length;

                // A 3-character build is padded with a zero after the minor number, so
                // "5.2.ABC.504" gives "20504"; any other length leaves buildNumber empty.
                switch (buildLength)
                {
                    case 4:
                        this.buildNumber =
                            string.Format(CultureInfo.InvariantCulture,
                            "{0}{1}", tokens[1],
                            tokens[3]);
                        break;
                    case 3:
                        this.buildNumber =
                            string.Format(CultureInfo.InvariantCulture,
                            "{0}0{1}", tokens[1],
                            tokens[3]);
                        break;
                }
            }
            else
            {
                this.versionNumber = null; // forces an exception to be thrown, see below
            }
        }

        /// <summary>
        /// When the versions have different types, result is never reassigned and the method
        /// returns COMPARE_EQUAL.
        /// </summary>
        public int CompareTo(MapViewVersionData rhs)
        {
            int result = MapViewConstants.COMPARE_EQUAL;
            if (this.versionNumber != null)
            {
                if (rhs.versionNumber != null)
                {
                    //
                    //  Only compare builds from same MEOS.
                    //
                    if (this.versionType == rhs.versionType)
                    {
                        // Ordinal, case-insensitive comparison of the build strings, e.g. "22004"
                        // against "20504" compares '2' with '0' at the second character and
                        // returns a positive number.
                        result = string.Compare(this.buildNumber, rhs.buildNumber, StringComparison.OrdinalIgnoreCase);
                    }
                }
                else
                {
                    throw new NullReferenceException("rhs not initialized correctly!  versionNumber cannot be null.");
                }
            }
            else
            {
                throw new NullReferenceException(
                    "This instance of MapViewVersionData was not initialized correctly!  versionNumber cannot be null.");
            }
            return result;
        }

        /// <summary>
        /// Returns true once the file is saved; it stays false only when a loaded document has no
        /// root element.
        /// </summary>
        public bool WriteToXML(string xmlPath)
        {
            bool retVal = false;

            if (System.IO.File.Exists(xmlPath))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver set, the load does not fetch external DTDs or entities
                // referenced by the file.
                doc.XmlResolver = null;
                doc.Load(xmlPath);

                System.Xml.XmlElement infoRoot = doc.DocumentElement;

                // The new MapView node is appended to the document root, after the first
                // VersionInfo element anywhere in the tree has lost all its children and
                // attributes, so only one record remains when VersionInfo is the root.
                if (infoRoot != null)
                {
                    //
                    //  Clear out the previous node contents.
                    //
                    infoRoot.SelectSingleNode("//VersionInfo").RemoveAll();

                    //
                    //  Append the node.
                    //
                    System.Xml.XmlElement appNode = doc.CreateElement("MapView");
                    
                    System.Xml.XmlAttribute versionNum = doc.CreateAttribute("version");
                    versionNum.Value = this.VersionNumber.ToString();

                    System.Xml.XmlAttribute prompted = doc.CreateAttribute("prompted");
                    // Boolean conversion gives "True" or "False".
                    prompted.Value =
                        System.Convert.ToString(this.Prompted, CultureInfo.InvariantCulture);

                    System.Xml.XmlAttribute date = doc.CreateAttribute("promptedOn");
                    date.Value =
                        string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", this.promptDate.Month,
                        this.promptDate.Day, this.promptDate.Year);

                    appNode.Attributes.Append(versionNum);
                    appNode.Attributes.Append(prompted);
                    appNode.Attributes.Append(date);
                    infoRoot.AppendChild(appNode);

                    doc.Save(xmlPath);
                    retVal = true;
                }
            }
            else
            {
                //
                //  Create the doc and node.
                //
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // Builds a new document whose root element is VersionInfo, the same name the
                // existing-file branch clears.
                System.Xml.XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                System.Xml.XmlElement root = doc.CreateElement("VersionInfo");
                // DocumentElement is still null here, so the declaration is inserted as the first
                // node, ahead of the root appended next.
                doc.InsertBefore(dec, doc.DocumentElement);
                doc.AppendChild(root);

                System.Xml.XmlElement appNode = doc.CreateElement("MapView");
                System.Xml.XmlAttribute versionNum = doc.CreateAttribute("version");
                versionNum.Value = this.VersionNumber.ToString();

                System.Xml.XmlAttribute prompted = doc.CreateAttribute("prompted");
                prompted.Value =
                    System.Convert.ToString(this.Prompted, CultureInfo.InvariantCulture);

                System.Xml.XmlAttribute date = doc.CreateAttribute("promptedOn");
                date.Value =
                    string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", this.promptDate.Month,
                    this.promptDate.Day, this.promptDate.Year);

                appNode.Attributes.Append(versionNum);
                appNode.Attributes.Append(prompted);
                appNode.Attributes.Append(date);
                // Gives the same MapView layout as the branch for an existing file.
                root.AppendChild(appNode);

                doc.Save(xmlPath);
                retVal = true;
            }

            return retVal;
        }
    }

    /// <summary>
    /// UserField is a struct that simply stores a name and a value.
    /// The name and values of the UserField correspond to the data
    /// from the checkboxes and associated text boxes that the user
    /// has chosen to save with each photo. 
    /// </summary>
    public struct UserField
    {
        /// <summary>
        /// The name of the field (data), e.g. "Calbemex Camera Model".
        /// </summary>
        public string name;

        /// <summary>
        /// The value of the data, e.g. "Hunter™".
        /// </summary>
        public string val;

        /// <summary>
        /// Returns a string representation of the UserField object.
        /// </summary>
        public override string ToString()
        {
            // Produces, for example, "Model: X" for name "Model" and val "X".
            return string.Format(CultureInfo.InvariantCulture, 
                "{0}: {1}", this.name, this.val);
        }

        /// <summary>
        /// Joins name and value with one comma, e.g. "Model,X"; both parts are written exactly as
        /// stored.
        /// </summary>
        public string ToCSVString()
        {
            return string.Format(CultureInfo.InvariantCulture, 
                "{0},{1}", this.name, this.val);
        }
    }
}
