using System.IO;
using System.Collections;

namespace SilentImageUtilities
{
    /// <summary>
    /// manage a list of Drives
    /// </summary>
    public class DriveList
    {
        private ArrayList mDrives;
        /// <summary>
        /// Create the list of Drives
        /// </summary>
        public DriveList()
        {
            mDrives = new ArrayList();
            Populate();
        }

        /// <summary>
        /// Populate the list of drives with all drives. Note, this is removable drives only, and it excludes floppy drives (A:\ and B:\)
        /// </summary>
        public void Populate()
        {
            mDrives.Clear();
            foreach (string drivePath in Directory.GetLogicalDrives())
            {
                if (Drive.IsThumbDrive(drivePath))
                {
                    Add(drivePath);
                }
            }
        }

        /// <summary>
        /// Add a path representing a drive (such as F:\) to the list of drives
        /// </summary>
        /// <param name="drivePath"></param>
        public void Add(string drivePath)
        {
            Drive drive = new Drive(drivePath);
            mDrives.Add(drive);
        }

        /// <summary>
        /// Enumerate CalbemexSpec to specify "drive has a Calbemex" or "drives hasn't a Calbemex", "don't-care"
        /// </summary>
        public enum CalbemexSpec
        {
            /// <summary>
            /// Like a Scout, Explorer or HyperFire
            /// </summary>
            IsCalbemex,
            /// <summary>
            /// Doesn't have a subdirectory at the root directory named CALBEMEX
            /// </summary>
            IsntCalbemex,
            DontCare
        };
        /// <summary>
        /// Specify if we should search for drives that only have images besides the ones required for a CALBEMEX drive
        /// </summary>
        public enum ImageSpec
        {
            /// <summary>
            /// Must contain at least one image or video file
            /// </summary>
            HasImages,
            /// <summary>
            /// Must contain no image or video files
            /// </summary>
            HasNoImages,
            DontCare
        };

        /// <summary>
        /// Search for particular kinds of drives. Note, this will build a mini-list from the master list.
        /// </summary>
        /// <param name="isCalbemex"></param>
        /// <param name="hasImages"></param>
        /// <returns></returns>
        public ArrayList SearchForDrives(CalbemexSpec isCalbemex, ImageSpec hasImages)
        {
            ArrayList miniDrives = new ArrayList();
            foreach (Drive drive in mDrives)
            {
                if(EvalDrive(drive,isCalbemex,hasImages))
                {
                    miniDrives.Add(drive);
                }
            }
            return miniDrives;
        }

        /// <summary>
        /// Builds an array of all drives in the DriveList without regard to whether the drive has CALBEMEX image files or even a CALBEMEX subdirectory
        /// </summary>
        public ArrayList AllDrives()
        {
            return SearchForDrives(DriveList.CalbemexSpec.DontCare, DriveList.ImageSpec.DontCare);
        }

        /// <summary>
        /// Count the number of drives that meet the criteria
        /// </summary>
        /// <param name="isCalbemex"></param>
        /// <param name="hasImages"></param>
        /// <returns></returns>
        public int CountDrives(CalbemexSpec isCalbemex, ImageSpec hasImages)
        {
            int count = 0;
            foreach (Drive drive in mDrives)
            {
                if (EvalDrive(drive,isCalbemex,hasImages))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Test a single Drive to see if its properties fit the criteria specified in isCalbemex and hasImages
        /// </summary>
        /// <param name="drive"></param>
        /// <param name="isCalbemex"></param>
        /// <param name="hasImages"></param>
        /// <returns></returns>
        private bool EvalDrive(Drive drive, CalbemexSpec isCalbemex, ImageSpec hasImages)
        {
            if (isCalbemex == CalbemexSpec.IsCalbemex && drive.bIsCalbemex == false)
            {
                return false;
            }
            if (isCalbemex == CalbemexSpec.IsntCalbemex && drive.bIsCalbemex == true)
            {
                return false;
            }
            if (isCalbemex == CalbemexSpec.DontCare && hasImages == ImageSpec.HasImages && drive.bHasCalbemexImages == false && drive.bHasDcimImages == false)
            {
                return false;
            }
            if (isCalbemex == CalbemexSpec.DontCare && hasImages == ImageSpec.HasNoImages)
            {
                if (drive.bHasCalbemexImages || drive.bHasDcimImages)
                {
                    return false;
                }
            }
            if (isCalbemex == CalbemexSpec.IsCalbemex && hasImages == ImageSpec.HasImages && drive.bHasCalbemexImages == false && drive.bHasDcimImages == false)
            {
                return false;
            }
            if (isCalbemex == CalbemexSpec.IsCalbemex && hasImages == ImageSpec.HasNoImages && (drive.bHasCalbemexImages || drive.bHasDcimImages))
            {
                return false;
            }
            if (isCalbemex == CalbemexSpec.IsntCalbemex && hasImages == ImageSpec.HasImages && drive.bHasDcimImages == false)
            {
                return false;
            }
            if (isCalbemex == CalbemexSpec.IsntCalbemex && hasImages == ImageSpec.HasNoImages && drive.bHasDcimImages == true)
            {
                return false;
            }
            return true;
        }
    }
}
