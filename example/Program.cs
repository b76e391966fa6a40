using System;
using System.Collections;
using System.IO;
using SilentImageUtilities;

namespace Example
{
    /// <summary>
    /// Lists the memory cards it finds: the removable drives of this machine and the card folders
    /// (or drive roots) named on the command line, each ending in the path separator.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            DriveList drives = new DriveList();
            foreach (string drivePath in args)
            {
                drives.Add(Path.GetFullPath(drivePath));
            }
            ArrayList allDrives = drives.AllDrives();
            if (allDrives.Count == 0)
            {
                Console.WriteLine(MapViewConstants.CARD_NOTFOUND);
                return;
            }
            foreach (Drive drive in allDrives)
            {
                Console.WriteLine("{0} [{1}] CALBEMEX: {2}, CALBEMEX images: {3}, DCIM: {4}, DCIM images: {5}",
                    drive.name, drive.volumnName, drive.bIsCalbemex, drive.bHasCalbemexImages, drive.bIsDcim, drive.bHasDcimImages);
            }
            Console.WriteLine("CALBEMEX cards with images: {0}",
                drives.CountDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.HasImages));
        }
    }
}
