using System;
using System.IO;
using System.Management;
using System.Globalization;

namespace SilentImageUtilities
{
    /// <summary>
    /// Utility class for querying disk drive properties
    /// </summary>
    public class Drive
    {
        // Displayed drive name
        public string name;
        // Displayed drive volume label
        public string volumnName;
        // Does this drive contain a folder named CALBEMEX at the root level?
        public bool bIsCalbemex;
        // When a drive has a CALBEMEX folder,
        // Does this drive contain any images or videos in the CALBEMEX folder or a sub-folder of CALBEMEX?
        public bool bHasCalbemexImages;
        // Does the DCIM folder contain any images or videos?
        public bool bHasDcimImages;
        // Does this drive have an images folder named DCIM?
        public bool bIsDcim;

        /// <summary>
        /// Create a Drive object by specifying the path to the drive (such as C:\)
        /// </summary>
        /// <param name="drivePath"></param>
        public Drive(string drivePath)
        {
            name = drivePath;
            volumnName = GlobalFunctions.GetVolumeLabel(drivePath);
            string calbemexDirectory = GetCalbemexDirectory(drivePath);
            bIsCalbemex = Directory.Exists(calbemexDirectory);
            if(bIsCalbemex)
            {
                bHasCalbemexImages = HasJpegs(calbemexDirectory) || HasVideos(calbemexDirectory);
            }
            string digitalCameraDirectory = GetDigitalCameraDirectory(drivePath);
            if (Directory.Exists(digitalCameraDirectory))
            {
                bIsDcim = true;
                GlobalFunctions.ErrorModes oldErrorModes = GlobalFunctions.SetErrorMode(GlobalFunctions.ErrorModes.SEM_FAILCRITICALERRORS);
                bHasDcimImages = HasJpegs(digitalCameraDirectory) || HasVideos(digitalCameraDirectory);
                // This drive isn't CALBEMEX, but it has images, and might contain a CALBEMEX folder (including when the file system is EXFAT)
                // so examine the directory names in DCIM looking for a directory structure that represents
                // a CALBEMEX Scout or Explorer (the folder name ends with RECNX after three leading characters)
                if (bIsCalbemex == false && bHasDcimImages)
                {
                    string[] dcimFolders = Directory.GetDirectories(digitalCameraDirectory);
                    foreach (string s in dcimFolders)
                    {
                        string folderName = Path.GetFileName(s);
                        if ((folderName.Length == 8) && ((folderName.ToUpper(CultureInfo.InvariantCulture).Substring(3) == "RECNX")))
                        {
                            bIsCalbemex = true;
                            break;
                        }
                    }
                }
                GlobalFunctions.SetErrorMode(oldErrorModes);
            }
        }

        public static bool IsFloppyDrive(string drivePath)
        {
            return ((drivePath == "A:\\") || (drivePath == "B:\\"));
        }

        public static bool IsRemovableDrive(string drivePath)
        {
            int lDriveType = GlobalFunctions.GetDriveType(drivePath);
            return (GlobalFunctions.DRIVE_REMOVABLE == lDriveType);
        }

        public static bool IsThumbDrive(string drivePath)
        {
            return !IsFloppyDrive(drivePath) && IsRemovableDrive(drivePath) && HasFileSystem(drivePath);
        }

        public static bool HasFileSystem(string drivePath)
        {
            string fileSystemName = GlobalFunctions.GetFileSystemName(drivePath);
            return fileSystemName != null && "" != fileSystemName;
        }

        public static string GetCalbemexDirectory(string drivePath)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0}CALBEMEX\\", drivePath);
        }

        public static string GetDigitalCameraDirectory(string drivePath)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0}DCIM\\", drivePath);
        }

        public static bool HasCalbemexDirectory(string drivePath)
        {
            return Directory.Exists(GetCalbemexDirectory(drivePath));
        }

        public static bool HasJpegs(string path)
        {
            return HasFilesOfType(path, "*.jpg", 1) || HasFilesOfType(path, "*.jpeg", 1);
        }

        public static bool HasVideos(string path)
        {
            return HasFilesOfType(path, "*.mp4", 1) || HasFilesOfType(path, "*.avi", 1);
        }

        public static bool HasFilesOfType(string path, string type, int recursiveDepth)
        {
            try
            {
                if (Directory.GetFiles(path, type).Length > 0)
                {
                    return true;
                }
                if (recursiveDepth == 0)
                {
                    return false;
                }
                foreach (string subFolder in Directory.GetDirectories(path))
                {
                    if (HasFilesOfType(subFolder, type, recursiveDepth - 1))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }
    }
}
