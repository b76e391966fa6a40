/*
 * Builds card folders under a temp root and checks how Drive classifies each one and how DriveList
 * filters and counts them. Cards makes each card a folder whose path ends in the separator, writes
 * one-character files at the given relative paths, and deletes the whole root on Dispose.
 * DriveTests shares one Cards across its tests through the xUnit class fixture, so each of its
 * tests uses a card name of its own; a reused name would put two tests' files in one folder.
 * DriveListTests makes a fresh Cards in each test, and Names turns a result list back into card
 * names for comparisons where order matters.
 */
using System;
using System.IO;
using SilentImageUtilities;
using Xunit;

namespace SilentImageUtilities.Tests
{
    /// <summary>
    /// Memory cards as folders in a temp folder; each drive path ends in the separator, as a drive root does.
    /// </summary>
    public class Cards : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits, no dashes) gives every Cards instance a root of its
        /// own. The root itself is only made by the first Make, since CreateDirectory of a card
        /// also creates the folders above it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "cards-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Makes a card that holds the given files and returns its drive path
        /// </summary>
        public string Make(string name, params string[] files)
        {
            // The trailing separator makes a card path look like a drive root. Names relies on it:
            // GetDirectoryName of ".../calbemex/" gives ".../calbemex", and GetFileName of that
            // gives "calbemex".
            string card = Path.Combine(Root, name) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(card);
            foreach (string file in files)
            {
                string path = Path.Combine(card, file);
                // A file path may hold folders, as in "CALBEMEX/sub/a.jpg", so its parent
                // (card/CALBEMEX/sub) is created before the write. CreateDirectory does nothing
                // where the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "x");
            }
            return card;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// xUnit creates one Cards before this class's first test, passes it to the constructor for
    /// each test, and disposes it after the last one.
    /// </summary>
    public class DriveTests : IClassFixture<Cards>
    {
        private readonly Cards cards;

        public DriveTests(Cards cards)
        {
            this.cards = cards;
        }

        [Fact]
        public void CalbemexCardWithImagesInASubFolder()
        {
            // A .jpg two folders down, in CALBEMEX/sub, is expected to count as CALBEMEX images. A
            // card with no DCIM folder is neither DCIM nor DCIM with images.
            Drive drive = new Drive(cards.Make("calbemex", "CALBEMEX/sub/a.jpg"));

            Assert.True(drive.bIsCalbemex);
            Assert.True(drive.bHasCalbemexImages);
            Assert.False(drive.bIsDcim);
            Assert.False(drive.bHasDcimImages);
        }

        [Fact]
        public void DcimCardWithARecnxFolderIsCalbemex()
        {
            // A folder named 100RECNX under DCIM is expected to make the card CALBEMEX as well as
            // DCIM. Its image counts only as a DCIM image and not as a CALBEMEX image.
            Drive drive = new Drive(cards.Make("recnx", "DCIM/100RECNX/b.jpg"));

            Assert.True(drive.bIsDcim);
            Assert.True(drive.bHasDcimImages);
            Assert.True(drive.bIsCalbemex);
            Assert.False(drive.bHasCalbemexImages);
        }

        [Fact]
        public void DcimImagesAreFoundByVideoAndNotByOtherFiles()
        {
            // An .avi under DCIM is expected to count as a DCIM image. A card whose DCIM holds
            // only a .txt is still DCIM, but without images.
            Drive video = new Drive(cards.Make("video", "DCIM/100OTHER/c.avi"));
            Drive empty = new Drive(cards.Make("empty", "DCIM/100OTHER/notes.txt"));

            Assert.True(video.bHasDcimImages);
            Assert.False(video.bIsCalbemex);
            Assert.True(empty.bIsDcim);
            Assert.False(empty.bHasDcimImages);
        }

        [Fact]
        public void OnlyARemovableDriveWithAFileSystemIsAThumbDrive()
        {
            // A card folder under the temp path is expected not to be a thumb drive. "A:\\" is
            // expected to be a floppy but not a thumb drive, and "C:\\" is expected not to be a
            // floppy.
            Assert.False(Drive.IsThumbDrive(cards.Make("fixed")));
            Assert.True(Drive.IsFloppyDrive("A:\\"));
            Assert.False(Drive.IsThumbDrive("A:\\"));
            Assert.False(Drive.IsFloppyDrive("C:\\"));
        }
    }

    public class DriveListTests
    {
        [Fact]
        public void SearchAndCountFollowTheCalbemexAndImageRules()
        {
            // Each test gets its own Cards root, which is deleted when the using block ends.
            using (Cards cards = new Cards())
            {
                DriveList list = new DriveList();
                list.Add(cards.Make("calbemex", "CALBEMEX/sub/a.jpg"));
                list.Add(cards.Make("calbemexEmpty", "CALBEMEX/readme.txt"));
                list.Add(cards.Make("dcim", "DCIM/100OTHER/c.mp4"));
                list.Add(cards.Make("plain", "DCIM/100OTHER/notes.txt"));

                // AllDrives is expected to return the cards in the order Add received them.
                Assert.Equal("calbemex calbemexEmpty dcim plain", Names(list.AllDrives()));
                // The two specs must both hold. calbemexEmpty fails HasImages because its CALBEMEX
                // folder holds only a .txt, and dcim fails IsCalbemex.
                Assert.Equal("calbemex", Names(list.SearchForDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.HasImages)));
                Assert.Equal("calbemexEmpty", Names(list.SearchForDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.HasNoImages)));
                Assert.Equal("dcim", Names(list.SearchForDrives(DriveList.CalbemexSpec.IsntCalbemex, DriveList.ImageSpec.HasImages)));
                Assert.Equal("plain", Names(list.SearchForDrives(DriveList.CalbemexSpec.IsntCalbemex, DriveList.ImageSpec.HasNoImages)));
                // DontCare drops the CALBEMEX test, so images found under CALBEMEX (calbemex) and
                // under DCIM (dcim's .mp4) both count.
                Assert.Equal("calbemex dcim", Names(list.SearchForDrives(DriveList.CalbemexSpec.DontCare, DriveList.ImageSpec.HasImages)));
                Assert.Equal("calbemexEmpty plain", Names(list.SearchForDrives(DriveList.CalbemexSpec.DontCare, DriveList.ImageSpec.HasNoImages)));
                // CountDrives is expected to give the size of the matching search. There are two
                // CALBEMEX cards (calbemex, calbemexEmpty) and two others (dcim, plain).
                Assert.Equal(2, list.CountDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.DontCare));
                Assert.Equal(2, list.CountDrives(DriveList.CalbemexSpec.IsntCalbemex, DriveList.ImageSpec.DontCare));
                Assert.Equal(1, list.CountDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.HasImages));
            }
        }

        [Fact]
        public void ARecnxCardWithDcimImagesIsACalbemexCardWithImages()
        {
            using (Cards cards = new Cards())
            {
                DriveList list = new DriveList();
                list.Add(cards.Make("recnx", "DCIM/100RECNX/b.jpg"));

                // HasImages is expected to count DCIM images too, not only CALBEMEX images. For
                // that reason this RECNX card is found under HasImages and is not counted under
                // HasNoImages.
                Assert.Equal("recnx", Names(list.SearchForDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.HasImages)));
                Assert.Equal(0, list.CountDrives(DriveList.CalbemexSpec.IsCalbemex, DriveList.ImageSpec.HasNoImages));
            }
        }

        /// <summary>
        /// The card folder names of the drives, in order
        /// </summary>
        private static string Names(System.Collections.ArrayList drives)
        {
            string names = "";
            foreach (Drive drive in drives)
            {
                // Each name gets a leading space and the result is trimmed, so three drives give
                // "a b c" and an empty list gives "".
                names += " " + Path.GetFileName(Path.GetDirectoryName(drive.name));
            }
            return names.Trim();
        }
    }
}
