using System.Drawing;
using System.Resources;
using System;
using System.Globalization;

namespace SilentImageUtilities
{
    /// <summary>
    /// This class is to hold all constant values to be used by the MapViewControl
    /// class. Store all constants in this class.
    /// </summary>
    public static class MapViewConstants
    {
        #region Constants

        /// <summary>
        /// This number represents the propertyID for EXIF Comment (0x9286) in base 10
        /// </summary>
        public const   int ID_EXIF_COMMENT_FIELD = 37510;
        /// <summary>
        /// JPG Buffer size to allocate when reading/writing images
        /// </summary>
        public const   int JPG_BUFFER_SIZE = 4096;// in bytes
        /// <summary>
        /// Win32 Constant for a type of drive removable
        /// </summary>
        public const   int DRIVE_REMOVABLE = 2;
        /// <summary>
        /// Used to get to know when a key is pressedD
        /// </summary>
        public const   int WM_KEYDOWN = 0x100;
        /// <summary>
        /// Windows message code sent when a key is pressed together with Alt or F10, as opposed to
        /// WM_KEYDOWN for ordinary keys. Key handlers that test for key presses need to check both
        /// values.
        /// </summary>
        public const   int WM_SYSKEYDOWN = 0x104;
        /// <summary>
        /// The value of a left less than right check
        /// </summary>
        public const   int COMPARE_LESS_THAN = -1;
        /// <summary>
        /// The value of a left equal to right check
        /// </summary>
        public const   int COMPARE_EQUAL = 0;
        /// <summary>
        /// The value of a left greater than right check
        /// </summary>
        public const   int COMPARE_GREATER_THAN = 1;
        /// <summary>
        /// The value in milli-seconds of the Slideshow Timer
        /// </summary>
        public const   int SLIDESHOW_TIMER_DEFAULT = 500;
        /// <summary>
        /// The value in pixels of the minimum size of the ImageListView control
        /// on the ManageData form.
        /// </summary>
        public const   int MIN_LISTVIEW_WIDTH = 192;
        /// <summary>
        /// The value in pixels of the minimum size of the ManageData from when the 
        /// import full size images button is clicked.
        /// </summary>
        public const   int MIN_IMPORT_FULLSIZE_WIDTH = 444;
        /// <summary>
        /// The maximum for the number of keyword values to show in the tag preview column
        /// if the tags are multiselect.
        /// </summary>
        public const   int IMG_MAXTAG_ALLOWED = 6;
        /// <summary>
        /// Empty string placeholder. Nothing else in this class refers to it.
        /// </summary>
        public const   string NULLSTRING = "";
        /// <summary>
        /// Format pattern where {0} receives the version text, so a caller produces a label such as
        /// "Version: " followed by that text.
        /// </summary>
        public const   string VERSION = "Version: {0}";
        /// <summary>
        /// The values for the slide show linear acceleration
        /// </summary>
        public static readonly int[] SLIDESHOW_TIMES = { 2500, 2000, 1500, 1000, 750, 500, 400, 325, 250, 200, 150, 100, 50, 30, 15, 7, 1 };
        /// <summary>
        /// The default site name
        /// </summary>
        public const   string DEFAULT_SITE_NAME = "My Site"; // Site identifier
        /// <summary>
        /// Name given to a location built with the parameterless Location constructor.
        /// </summary>
        public const   string DEFAULT_LOCATION_NAME = "Camera Location 1"; // Location identifier
        /// <summary>
        /// The name of the location in which to place an image when the user wants
        /// to fav an image - this location will be defined at the end of the same
        /// project it is fav'd in.
        /// </summary>
        public const   string MY_FAVORITES = "My Favorite CALBEMEX Images";

        // Messages the user sees.
        /// <summary>
        /// When finger printing, if a flash card was not found, this message
        /// will be send back as a result.
        /// </summary>
        public const   string CARD_NOTFOUND = "No Card Found";
        /// <summary>
        /// When finger printing, if a flash card is found but does not contain
        /// any images, this message will be send back as the result.
        /// </summary>
        public const   string CARD_NOIMAGE = "Card Contains No Images or Videos";
        /// <summary>
        /// Error String for trying to finger print without having a camera
        /// site/location information loaded.
        /// </summary>
        public const   string CHOOSE_CAMERALOC = "You must choose a camera location to continue.";
        /// <summary>
        /// Prompt shown when an action needs a site but none is selected.
        /// </summary>
        public const   string SELECT_SITE = "Please select a site";
        /// <summary>
        /// Prompt shown when an action needs a camera location but none is selected.
        /// </summary>
        public const   string SELECT_LOC = "Please select a location";
        /// <summary>
        /// This is shown to user if he clicks delete all images and the site
        /// does not contain any images.
        /// </summary>
        public const   string NO_IMG_LOC = "No Images or Videos Found!";
        /// <summary>
        /// The line breaks are embedded in the string so that the confirmation dialog shows the
        /// question on its own line.
        /// </summary>
        public const   string DEL_ALL_IMG = "All images and videos for this location will be deleted.\n\nDo you want to continue?";
        /// <summary>
        /// The listed characters are written into the text for display only. The check that
        /// actually rejects a name is made by the caller, so a change to the allowed characters
        /// must be made in both places.
        /// </summary>
        public const   string INVALID_SITE_NAME = "Please enter a valid site name \n A site name cannot contain: \n \\ / : '' * - < > | ?";
        /// <summary>
        /// This matches the site-name message, so the two lists of forbidden characters should stay
        /// identical.
        /// </summary>
        public const   string INVALID_LOC_NAME = "Please enter a valid location name \n A location name cannot contain: \n \\ / : '' * - < > | ?";
        /// <summary>
        /// {0} receives the offending path, which appears after a blank line under the explanation.
        /// </summary>
        public const   string LOC_NAME_TOO_LONG = "The location name is too long. The full path cannot exceed 256 characters.\n\n{0}";
        /// <summary>
        /// Shown when a new or renamed location duplicates an existing name.
        /// LocationOverlay.IsLocation(string) treats names that differ only in letter case as the
        /// same name.
        /// </summary>
        public const   string UNIQUE_LOCNAME = "You must enter a unique location name!";
        /// <summary>
        /// Shown when a new or renamed site duplicates an existing site name.
        /// </summary>
        public const   string UNIQUE_SITENAME = "You must enter a unique site name.";
        /// <summary>
        /// Shown when a site is moved into a folder that already holds a site with the same name.
        /// </summary>
        public const   string SITENAME_EXISTS = "A site already exists with that name in the new folder.";
        /// <summary>
        /// The text is identical to LAST_SITE further down. Both tell the user that at least one
        /// site must always remain.
        /// </summary>
        public const   string LAST_SITE_DEL = "You only have one site. The last site cannot be deleted.";
        /// <summary>
        /// This is the host string that will be used to create the url for Easy Slideshow.
        /// There needs to be a page on the server pointed to by this string that follows the 
        /// expected url definition.
        /// </summary>
        public const   string WEBSITE_INSTANCE_TEST = @"http://www.sabercountytrailcam.com/";
        /// <summary>
        /// Web address kept without a scheme, unlike the bulletin address, so any code that opens
        /// it must supply its own.
        /// </summary>
        public const   string CALBEMEX_UPGRADES_PAGE = "www.camvendor.example/software/buckview";
        /// <summary>
        /// Kept without a scheme, the same as the upgrades page.
        /// </summary>
        public const   string CALBEMEX_REGISTRATION_PAGE = "www.camvendor.example/register";
        /// <summary>
        /// Full address including the scheme, unlike the registration and upgrade pages.
        /// </summary>
        public const   string CALBEMEX_BULLETIN_URL = @"http://buckview.camvendor.example/bulletin.html";
        /// <summary>
        /// Holds the same value as CALBEMEX_REGISTRATION_PAGE but is kept separate, so the two can
        /// diverge.
        /// </summary>
        public const   string RETAIL_REGISTRATION_PAGE = "www.camvendor.example/register";
        /// <summary>
        /// General message shown when any web request fails.
        /// </summary>
        public const   string CALBEMEX_WEB_ERROR = "Error connecting to the Web site. Please verify that you are connected to the Internet and try again.";
        /// <summary>
        /// The message ends with a blank line so that the caller can append the missing folder path
        /// directly.
        /// </summary>
        public const   string NO_EXISTING_SITE_ERROR = "Error loading site/location. Could not find the folder:\n\n";
        /// <summary>
        /// The adobe instance that launches the buckview user guide.  This property is used as a test
        /// to see if the current instance of buckview should be opened when it first loads.
        /// </summary>
        public static string ADOBE_INSTANCE_TEST = String.Format(CultureInfo.CurrentCulture,"Adobe Reader - [{0} User's Guide]", GlobalFunctions.GetAppName());
        /// <summary>
        /// Shown when the help file cannot be opened.
        /// </summary>
        public const   string ADOBE_HELP_ERROR = "Error loading help file.\nPlease make sure you have Adobe Reader installed.\n\nAdobe Reader can be downloaded from http://www.adobe.com";
        /// <summary>
        /// {0} appears twice in the text, and both places are filled with the application name.
        /// This is a static field rather than a const because it is computed when the class loads.
        /// </summary>
        public static string INDEX_HTML_TERRASERVER_ERROR = String.Format(CultureInfo.CurrentCulture,"Error occured while loading index.html. Please repair your installation of {0}. If this error persists, contact {0} technical support.", GlobalFunctions.GetAppName());
        /// <summary>
        /// Title of the wizard step where the user picks source folders. The matching DESC string
        /// is that step's subtitle.
        /// </summary>
        public const   string SRC_STEP_NAME = "Choose Source Folder(s)";
        /// <summary>
        /// Subtitle of the source-folder step.
        /// </summary>
        public const   string SRC_STEP_DESC = "Check the folders on the memory card that you wish to load images/videos from";
        /// <summary>
        /// Shown when the user leaves the source-folder step without checking any folder.
        /// </summary>
        public const   string SELECT_FLDR = "Please check a folder to load images/videos from";
        /// <summary>
        /// Title of the wizard step where the user picks individual files.
        /// </summary>
        public const   string IMG_STEP_NAME = "Check Images/Videos to Load";
        /// <summary>
        /// Like the other static strings, this is built once from GlobalFunctions.GetAppName() when
        /// the class first loads. Later changes to the name are not reflected.
        /// </summary>
        public static string IMG_STEP_DESC = String.Format(CultureInfo.CurrentCulture,"Check the images/videos from the source folder(s) you wish to load into {0}", GlobalFunctions.GetAppName());
        /// <summary>
        /// Shown when the user leaves the file step without selecting any item.
        /// </summary>
        public const   string SELECT_IMAGE = "Please select an image/video";
        /// <summary>
        /// Title of the summary step of the wizard.
        /// </summary>
        public const   string SUMM_STEP_NAME = "Summary";
        /// <summary>
        /// Subtitle of the summary step.
        /// </summary>
        public const   string SUMM_STEP_DESC = "Confirm the summary information below";

        /// <summary>
        /// Text that creates the summary string for import
        /// </summary>
        public const   string SUMM_IMPORT_SUMMARY_FORMAT = "You have chosen to load {0} images/videos from \n\n{1} \n\nto\n\n{2} - {3}\n\nClick Next to continue or click Back to make changes.";
        /// <summary>
        /// Title of the wizard step shown while loading is in progress.
        /// </summary>
        public const   string PROG_STEP_NAME = "Loading Pics/Vids";
        /// <summary>
        /// Built once when the class first loads, the same as the other static strings.
        /// </summary>
        public static string PROG_STEP_DESC = String.Format(CultureInfo.CurrentCulture,"Loading images & videos into {0}...", GlobalFunctions.GetAppName());
        /// <summary>
        /// Reported when the loading thread throws an exception.
        /// </summary>
        public const   string IMPORT_THREAD_EXCEP = "Load New Images/Videos Failed.";
        /// <summary>
        /// Uses \r\n line breaks, unlike most messages here, which use \n.
        /// </summary>
        public static string CANCEL_IMPORT_CONFIRMATION = String.Format(CultureInfo.CurrentCulture,"All images have not been loaded into {0}. If you cancel this\r\noperation, images & videos that have already been loaded will remain.\r\n\r\nAre you sure you want to cancel this operation?", GlobalFunctions.GetAppName());
        /// <summary>
        /// Reported for a file whose JPG comment field (see ID_EXIF_COMMENT_FIELD) is missing.
        /// </summary>
        public const   string IMPORT_COMMENT_READING_ERROR = "Image was not taken with a CALBEMEX Camera, JPG comment not found.";
        /// <summary>
        /// Reported when a file's embedded data has a format the program does not support.
        /// </summary>
        public const   string IMPORT_VERSION_ERROR = "Image could not be loaded due to version incompatibility.";
        /// <summary>
        /// Same text as LAST_SITE_DEL.
        /// </summary>
        public const   string LAST_SITE = "You only have one site. The last site cannot be deleted.";

        /// <summary>
        /// This will show up colliding in the import wizzard when the user tries to import an image
        /// that the database does not support importing twice.
        /// </summary>
        public const   string DUP_ASSOC_IMG = "Duplicate association on image {0}";

        // Strings used by Detect CF
        public const   string DETECT_CF_CARD_ERROR = "No Memory Card Found";
        /// <summary>
        /// Shown when no card holding images can be found. {0} receives the application name.
        /// </summary>
        public static string DETECT_CF_CARD_RETRY_PROMPT = String.Format(CultureInfo.CurrentCulture,"{0} was unable to locate a CALBEMEX Memory Card containing images.\n\nVerify that you have a CALBEMEX Memory Card inserted, and that it contains images.", GlobalFunctions.GetAppName());
        /// <summary>
        /// Shown when a card is recognised but contains no images.
        /// </summary>
        public static string DETECT_CF_CARD_NO_IMAGES_ON_CALBEMEX_RETRY_PROMPT = String.Format(CultureInfo.CurrentCulture,"{0} was unable to locate any images/videos on the detected CALBEMEX Memory Card.\n\nVerify that your CALBEMEX Memory Card contains images.", GlobalFunctions.GetAppName());
        /// <summary>
        /// Shown when a card is found but does not have the expected folder layout.
        /// </summary>
        public static string DETECT_CF_CARD_NO_CALBEMEX_DIR_RETRY_PROMPT = String.Format(CultureInfo.CurrentCulture,"{0} was unable to locate a valid CALBEMEX Memory Card.\n\nVerify that you have a CALBEMEX Memory Card inserted.", GlobalFunctions.GetAppName());
        /// <summary>
        /// Shown for a card of another brand that is found but holds no images.
        /// </summary>
        public static string DETECT_CF_CARD_NO_IMAGES_RETRY_PROMPT = String.Format(CultureInfo.CurrentCulture, "{0} was unable to locate any images/videos on the detected Memory Card.\n\nVerify that your Memory Card contains images.", GlobalFunctions.GetAppName());

        // These are the constants for the Format Drive Helper class.
        public const   string FORMAT_CONFIRM_MESSAGE = "WARNING: Formatting your memory card will remove ALL data from the card.\n\nDrive: {0}\nVolume Label: {1}\n\nNOTE: This may take several minutes.\n\nDo you want to continue?";
        /// <summary>
        /// Shown when the user does not have the rights needed to format the card.
        /// </summary>
        public const   string FORMAT_PERMISSIONS_ERROR = "You do not have sufficient permissions to format this drive.";
        /// <summary>
        /// Shown after formatting finishes successfully.
        /// </summary>
        public const   string FORMAT_COMPLETE = "Memory Card Formatted";
        /// <summary>
        /// Shown when formatting fails for any reason other than permissions or drive type.
        /// </summary>
        public const   string FORMAT_ERROR = "Card could not be formatted. To resolve this error see the Troubleshooting section of the User Guide.";
        /// <summary>
        /// Shown when the selected drive is not of type DRIVE_REMOVABLE, in which case formatting
        /// is refused.
        /// </summary>
        public const   string FORMAT_NON_REMOVEABLE_ERROR = "Drive is not removable media. Card cannot be formatted.";

        // These are the constants for the Erase Drive Helper class
        public const   string ERASE_CONFIRM_MESSAGE = "WARNING: Erasing your memory card will remove ALL data from the card.\n\nDrive: {0}\nVolume Label: {1}\n\nDo you want to continue?";
        /// <summary>
        /// Asked when loading reported errors, before the card is erased, so that images not yet
        /// copied are not lost without warning.
        /// </summary>
        public const   string ERASE_IMPORT_ERROR_CONFIRM = "Errors encountered while loading new images. Do you still want to erase the memory card?";
        /// <summary>
        /// Shown when the user does not have the rights needed to erase the card.
        /// </summary>
        public const   string ERASE_PERMISSIONS_ERROR = "You do not have sufficient permissions to erase this drive.";
        /// <summary>
        /// Shown after erasing finishes successfully.
        /// </summary>
        public const   string ERASE_COMPLETE = "Memory Card Erased";
        /// <summary>
        /// Shown when erasing fails for any reason other than permissions or drive type.
        /// </summary>
        public const   string ERASE_ERROR = "Card could not be erased. To resolve this error see the Troubleshooting section of the User Guide.";
        /// <summary>
        /// Shown when the selected drive is not removable, in which case erasing is refused.
        /// </summary>
        public const   string ERASE_NON_REMOVEABLE_ERROR = "Drive is not removable media. Card cannot be erased.";

        /// <summary>
        /// Shown when an image file cannot be decoded for display.
        /// </summary>
        public const   string CORRUPT_IMAGE = "Image is corrupted and cannot be viewed.";

        /// <summary>
        /// Shown when the site chosen for a search no longer exists.
        /// </summary>
        public const   string SITE_SEARCH = "Search cannot be performed as the site was not found.";
        /// <summary>
        /// Shown when the location chosen for a search no longer exists.
        /// </summary>
        public const   string LOC_SEARCH = "Search cannot be performed as the location was not found.";

        /// <summary>
        /// The angle brackets mark this as a pseudo-entry meaning every location. It must not
        /// collide with a real location name.
        /// </summary>
        public const   string ALL_LOCS = "<All Locations>";
        /// <summary>
        /// Starts with a space so it can be appended directly after a name to form a window title.
        /// </summary>
        public const   string SEARCH_VIEWER = " Search";
        /// <summary>
        /// Starts with a space, the same as SEARCH_VIEWER.
        /// </summary>
        public const   string VIEWER = " Viewer";

        /// <summary>
        /// Confirmation shown before deleting the selected items in a viewer window.
        /// </summary>
        public const   string DELETE_IMAGES_VIEWER = "Are you sure you want to delete the selected item(s)?";

        /// <summary>
        /// Viewer and Search windows refer to the site, so they are closed before the site is
        /// renamed or deleted.
        /// </summary>
        public const   string ALLOW_RENAME_DEL = "Renaming or deleting a Site requires all Viewer and Search Windows to be closed. If you continue, the Viewer and Search Windows you have open will be automatically closed for you.\n\nDo you want to continue?";
        /// <summary>
        /// Confirmation shown before deleting a whole site.
        /// </summary>
        public const   string DELETE_WARNING = "All images and videos in all camera locations for the site will be deleted.\n\nDo you want to continue?";
        /// <summary>
        /// Menu text for moving an image to another location.
        /// </summary>
        public const   string MOVE_IMAGE = "Move to location";
        /// <summary>
        /// Menu text for copying an image to another location.
        /// </summary>
        public const   string COPY_IMAGE = "Copy to location";
        
        /// <summary>
        /// Shown when a save is attempted to a path that does not exist.
        /// </summary>
        public const   string PATH_NOT_FOUND = "File cannot be saved as the specified path is invalid.";

        /// <summary>
        /// Shown when a file that was referenced earlier can no longer be opened.
        /// </summary>
        public const   string LOAD_FILE_NOT_FOUND = "File cannot be loaded.  It is corrupt or was moved, renamed or deleted.";

        /// <summary>
        /// This const string is displayed when an operation is to be performed and a site is chosen.
        /// </summary>
        public const   string SITE_DELETED = "Can not perform this operation as the specified site and location can not be found.";

        /// <summary>
        /// {0} receives the file name.
        /// </summary>
        public const   string NO_EXIF_COMMENT = "{0} is invalid as it does not contain any image data.";
        /// <summary>
        /// {0} receives the file name.
        /// </summary>
        public const   string NOT_FOUND_IN_DB = "{0} did not have corresponding information in the database.";
        /// <summary>
        /// Warns that renaming a keyword value changes every image already tagged with that value.
        /// </summary>
        public const   string CHANGE_VALUE_WILL_UPDATE_IMAGES = "This change will be applied immediately. All images & videos that currently use this value will be changed.";
        /// <summary>
        /// A general confirmation line that is appended to other warnings.
        /// </summary>
        public const   string ARE_YOU_SURE = "Are you sure you want to continue?";
        /// <summary>
        /// Replacing the map discards only the marker positions. The locations themselves and their
        /// images are kept.
        /// </summary>
        public const   string LOAD_MAP_WARN = "Loading a new map will cause the loss of camera markers for this site. No images or videos will be lost\nand you will be able to place new camera markers on the new map for existing camera locations.\n\nDo you want to continue?";
        /// <summary>
        /// Markers can only be placed once a site map has been loaded.
        /// </summary>
        public const   string MARKER_NO_MAP_WARNING = "You must have a Site Map loaded before you can place camera markers.";
        /// <summary>
        /// Deleting a keyword removes it from the list of keywords that can be chosen, but it does
        /// not remove that keyword from images already tagged with it.
        /// </summary>
        public const   string KEYWORD_DELETE_MSG = "If you delete a keyword, you will no longer be able to add a deleted keyword to any images. Images & videos that currently have this keyword will be unaffected and retain the keyword information in their Image Data.\n\nDo you want to continue?";
        /// <summary>
        /// Shown when a tag row has a keyword chosen but no value.
        /// </summary>
        public const   string MISSING_KEYWORD_VAL = "One or more of the specified keywords do not have an associated value. Please fix this by either choosing a value or deleting the keyword.";
        /// <summary>
        /// Shown when the file holding keyword definitions is missing.
        /// </summary>
        public const   string NO_XML_FILE_ERROR = "No Keyword Data found.  Please use the Setup Keyword tool under [Tools > Setup Keywords] to define keywords.";
        /// <summary>
        /// Heading placed above a list of images that could not be tagged.
        /// </summary>
        public const   string KEYWORD_ERR_INFO = "Image Data could not be added to the following images:";
        /// <summary>
        /// Shown when a feature is limited to files from the brand's own cameras.
        /// </summary>
        public const   string NONRECON_ERR_INFO = "This feature is only available for images/videos from a CALBEMEX camera.";
        /// <summary>
        /// The multi-file form of NONRECON_ERR_INFO. It is followed by a list of the files
        /// involved.
        /// </summary>
        public const   string NONRECON_M_ERR_INFO = "This feature is only available for images/videos from a CALBEMEX camera.  The images/videos below are not from a CALBEMEX camera.";
        /// <summary>
        /// Heading placed above a list of files whose data could not be written.
        /// </summary>
        public const   string READ_ONLY_M_ERR_INFO = "Image Data could not be updated for all images/videos.  The images/videos below may be marked as read only or corrupt.";
        /// <summary>
        /// Shown when the chosen attributes do not suit the selected keyword type.
        /// </summary>
        public const   string KEYWORD_CLEARED_MSG = "The chosen keyword attributes are not a meaningful application for this type of keyword.";
        /// <summary>
        /// Shown when a value or name added to a list is already present in it.
        /// </summary>
        public const   string KEYWORD_VAL_EXISTS = "The specified name already exists in the list.";
        /// <summary>
        /// Shown when a Numeric keyword is given a value that is not a number.
        /// </summary>
        public const   string KEYWORD_VAL_NUMERIC = "Value must be numeric.";
        /// <summary>
        /// The text ends with a newline so the list of skipped keyword names can be appended below
        /// it.
        /// </summary>
        public const   string DUPLICATE_KEYWORDS_IMPORT = "The following keywords have already been defined and have not been imported: \n";
        /// <summary>
        /// Internal error raised when search evaluation finishes with entries still on its stack.
        /// </summary>
        public const   string SEARCH_STACK_ERR = "Search Error: Stack not empty";
        /// <summary>
        /// Internal error message used when the site path is null.
        /// </summary>
        public const   string SITE_PATH_NULL = "Site path is null.";
        /// <summary>
        /// Internal error message used when the location list view is null.
        /// </summary>
        public const   string LOC_LISTVIEW_NULL = "Location listview instance is null.";
        /// <summary>
        /// Shown when a video is saved under a file extension other than .avi.
        /// </summary>
        public const   string INVALID_AVI_EXT = "Only video files with an extension of .avi can be created.";
        /// <summary>
        /// Making a video requires at least two selected images.
        /// </summary>
        public const   string INVALID_NUM_IMAGES = "Please select more than one image to create a video file.\n\nUse Ctrl + Click and Shift + Click to select multiple images.";
        /// <summary>
        /// Message used for exceptions that do not derive from System.Exception.
        /// </summary>
        public const   string NON_CLR_EXCEPTION = "Non-CLR based exception";
        /// <summary>
        /// Internal error raised when a dialog object has an unexpected type.
        /// </summary>
        public const   string SAVE_DLG_NULL = "Casting error: Object cannot be cast as SaveFileDlg.";
        /// <summary>
        /// Heading placed above a list of files that failed to export.
        /// </summary>
        public const   string EXPORT_ERR_INFO = "Image Data could not be exported for the following images:";
        /// <summary>
        /// Asks whether to open the file once export has finished.
        /// </summary>
        public const   string EXPORT_COMPLETE = "Your export is complete. Open the file now?";
        /// <summary>
        /// Shown when an import finishes.
        /// </summary>
        public const   string IMPORT_COMPLETE = "Your import is complete.";
        /// <summary>
        /// Shown when the exported file cannot be opened afterwards.
        /// </summary>
        public const   string EXPORT_FILE_OPEN_ERR = "Error opening file.";
        /// <summary>
        /// Only the csv and xml export formats are accepted.
        /// </summary>
        public const   string INVALID_EXPORT_EXT = "Only csv and xml files are supported for exporting.  The selected file type is not supported.";

        /// <summary>
        /// Chooses which images an export covers: every image, only tagged images, or only the
        /// current selection.
        /// </summary>
        public enum ExportSelectedImagesEnum { All, Tagged, Selected };

        /// <summary>
        /// Help text for the edition that supports keywords. The \r\n breaks are placed so the text
        /// wraps at a fixed width in the help box.
        /// </summary>
        public const   string PRO_IMAGEDATA_HELP = "Define a set of keywords by using Setup Keywords under [Tools > Setup Keywords].\r\n\r\nTo add a Keyword, click the Add a Keyword button below. Tag an image by selecting \r\nChoose a Category on the Keywords tab and associate a value to it. To remove a previously \r\ntagged keyword value, press the X button.\r\n\r\nTo add a narrative, go to the Narrative tab and enter the narrative text.\r\n\r\nTo view the image's system metadata, go to the System Metadata tab.\r\n\r\nWhen tagging multiple images, no metadata will be displayed. Any Keywords or Narrative \r\nadded will be appended to the metadata for each selected image.";
        /// <summary>
        /// Help text for the edition that has narratives only. It mentions the System Metadata tab
        /// twice.
        /// </summary>
        public const   string REC_IMAGEDATA_HELP = "To add a narrative, go to the Narrative tab and enter the narrative text.\r\n\r\nTo view the image's system metadata, go to the System Metadata tab.\r\n\r\nWhen tagging multiple images, no metadata will be displayed. Any Narrative text added will be appended to the metadata for each selected image.\r\n\r\nTo view the image's system metadata, go to the System Metadata tab.";
        /// <summary>
        /// Help text for the edition that has image notes only.
        /// </summary>
        public const   string SI_IMAGEDATA_HELP = "To add notes to an image, go to the Image Notes tab and enter identifying information (e.g. big 11 pointer).\r\n\r\nYou can add notes to multiple images/videos at the same time by multi-selecting images using Ctrl + Click or Shift + Click before pressing the Image Notes button.";
        /// <summary>
        /// Shown when updating weather data stops partway through. Running the update again fills
        /// in the missing data.
        /// </summary>
        public const   string ERRORS_LOADING_WEATHER_DATA = "Weather data has not been completely updated. Choose 'Update Weather Data'\r\nagain to make sure you have complete weather data.";

        /// <summary>
        /// String containing the version information.
        /// </summary>
        public static  string versionInfo = ""; // set on startup

        /// <summary>
        /// String containing the product description.
        /// </summary>
        public static  string productDesc = ""; // set on startup

        /// <summary>
        /// String containing the copy right information.
        /// </summary>
        public static  string copyright = ""; // set on startup

        /// <summary>
        /// The application name.
        /// </summary>
        public static  string APPNAME = GlobalFunctions.GetFullAppName();

        #endregion
    }
}
