using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SilentImageUtilities
{
    /// <summary>
    /// Functions shared by the classes of this library: drive queries, the critical-error mode
    /// and the name of the program that uses the library.
    /// </summary>
    public static class GlobalFunctions
    {
        /// <summary>
        /// The value GetDriveType returns for a removable drive
        /// </summary>
        public const int DRIVE_REMOVABLE = MapViewConstants.DRIVE_REMOVABLE;

        /// <summary>
        /// Modes for SetErrorMode
        /// </summary>
        public enum ErrorModes : uint
        {
            /// <summary>
            /// Don't show the critical-error box, such as "insert a disk", to the user
            /// </summary>
            SEM_FAILCRITICALERRORS = 0x0001
        }

        /// <summary>
        /// The mode kept where there is no kernel32 (Mono on Linux)
        /// </summary>
        private static ErrorModes errorMode;

        [DllImport("kernel32.dll", EntryPoint = "SetErrorMode")]
        private static extern ErrorModes Kernel32SetErrorMode(ErrorModes mode);

        /// <summary>
        /// Set the critical-error mode of the process
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>the mode that was in force before</returns>
        public static ErrorModes SetErrorMode(ErrorModes mode)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return Kernel32SetErrorMode(mode);
            }
            ErrorModes oldMode = errorMode;
            errorMode = mode;
            return oldMode;
        }

        /// <summary>
        /// The volume label of the drive that holds drivePath, or "" where the drive can't be read
        /// </summary>
        /// <param name="drivePath"></param>
        /// <returns></returns>
        public static string GetVolumeLabel(string drivePath)
        {
            DriveInfo drive = GetReadyDrive(drivePath);
            return drive == null ? string.Empty : drive.VolumeLabel;
        }

        /// <summary>
        /// The type of the drive that holds drivePath, as a DriveType number (DRIVE_REMOVABLE is 2)
        /// </summary>
        /// <param name="drivePath"></param>
        /// <returns></returns>
        public static int GetDriveType(string drivePath)
        {
            try
            {
                return (int)new DriveInfo(drivePath).DriveType;
            }
            catch (ArgumentException)
            {
                return (int)DriveType.Unknown;
            }
        }

        /// <summary>
        /// The file system of the drive that holds drivePath, or "" where it has none (a card slot with no card)
        /// </summary>
        /// <param name="drivePath"></param>
        /// <returns></returns>
        public static string GetFileSystemName(string drivePath)
        {
            DriveInfo drive = GetReadyDrive(drivePath);
            return drive == null ? string.Empty : drive.DriveFormat;
        }

        /// <summary>
        /// The drive that holds drivePath, or null where there is none or it isn't ready
        /// </summary>
        private static DriveInfo GetReadyDrive(string drivePath)
        {
            try
            {
                DriveInfo drive = new DriveInfo(drivePath);
                return drive.IsReady ? drive : null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// The name of the program that uses this library
        /// </summary>
        /// <returns></returns>
        public static string GetAppName()
        {
            return Application.ProductName;
        }

        /// <summary>
        /// The program's name with the maker's name before it
        /// </summary>
        /// <returns></returns>
        public static string GetFullAppName()
        {
            return "CALBEMEX " + GetAppName();
        }
    }
}
