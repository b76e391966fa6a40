/*
 * File system choices: two fixed types, leave unchanged, or pick by size.
 */
namespace SilentImageUtilities
{
   public enum FileSystem { FAT16, FAT32, DONOTCHANGE, CHOOSEBASEDONSIZE };
}
