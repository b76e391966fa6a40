/*
 * Prints three paths, one of them a file that doesn't exist, then waits for new PDFs in $HOME/PDF
 * and checks with pdfinfo that each has exactly one page. PDFs that were already in the folder are
 * listed first and left out, so they don't count as jobs. Expecting three jobs means the missing
 * path is still sent as a one-page job.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using SilentImageUtilities;
using Xunit;

namespace SilentImageUtilities.Tests
{
    /// <summary>
    /// Prints on the default printer, which test.sh makes the PDF printer of stubs/printer: it
    /// writes each job as a PDF into $HOME/PDF.
    /// </summary>
    public class ImagePrintListTests
    {
        [Fact]
        public void PrintsEachPathAsAOnePageJob()
        {
            string output = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            string[] before = Directory.Exists(output) ? Directory.GetFiles(output, "*.pdf") : new string[0];
            string images = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(images);
            ImagePrintList list = new ImagePrintList();
            // A 400x200 and a 100x300 bitmap give one landscape and one portrait image, saved as
            // JPEG and PNG. The using block disposes both before they are printed.
            using (Bitmap wide = new Bitmap(400, 200), tall = new Bitmap(100, 300))
            {
                wide.Save(Path.Combine(images, "wide.jpg"), ImageFormat.Jpeg);
                tall.Save(Path.Combine(images, "tall.png"), ImageFormat.Png);
            }
            list.Paths.Add(Path.Combine(images, "wide.jpg"));
            list.Paths.Add(Path.Combine(images, "missing.jpg"));
            list.Paths.Add(Path.Combine(images, "tall.png"));
            // A PrinterSettings made with no arguments names the default printer.
            list.PrinterSettings = new PrinterSettings();

            list.Print();

            string[] jobs = new string[0];
            // Polls every 100 ms up to 600 times, about a minute, and stops as soon as three new
            // PDFs exist. While the folder is absent, jobs keeps its last value.
            for (int wait = 0; wait < 600 && jobs.Length < 3; wait++)
            {
                Thread.Sleep(100);
                jobs = Directory.Exists(output) ? Directory.GetFiles(output, "*.pdf").Except(before).ToArray() : jobs;
            }
            Assert.Equal(3, jobs.Length);
            foreach (string job in jobs)
            {
                // The trailing \n keeps a count such as 10 or 12 from matching "1".
                Assert.Contains("Pages:           1\n", PdfInfo(job));
            }
            Directory.Delete(images, true);
        }

        /// <summary>
        /// What pdfinfo (poppler-utils) reads from a PDF, once the printer has finished writing it
        /// </summary>
        private static string PdfInfo(string pdf)
        {
            string info = "";
            // A PDF that is still being written may have no Pages line yet, so pdfinfo runs again
            // every 100 ms, up to 50 times. After that the last output is returned as it is.
            for (int attempt = 0; attempt < 50 && !info.Contains("Pages:"); attempt++)
            {
                Thread.Sleep(100);
                ProcessStartInfo start = new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process process = Process.Start(start))
                {
                    info = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
            }
            return info;
        }
    }
}
