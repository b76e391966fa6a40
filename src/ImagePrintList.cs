/*
 * Prints a list of image files, starting one print job per file, and shrinks each image to fit the
 * printable area while keeping its aspect ratio. Print stores the current index in m_iCurrent
 * before each PrintDocument.Print call, and pd_PrintPage reads it to choose the file.
 * PrinterSettings must therefore be set before Print is called.
 */
using System.Collections;

using System.Drawing.Printing;

using System.Drawing;
using System.IO;
namespace SilentImageUtilities
{
    public class ImagePrintList
    {
        private ArrayList m_sPaths;
        public ArrayList Paths
        {
            get { return m_sPaths; }
        }
        private PrinterSettings m_PrinterSettings;
        public PrinterSettings PrinterSettings
        {
            set { m_PrinterSettings = value; }
        }
        private int m_iCurrent;

        public ImagePrintList()
        {
            m_sPaths = new ArrayList();
        }

        public void Print()
        {
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings = m_PrinterSettings;
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            for (int i = 0; i < m_sPaths.Count; i++)
            {
                // pd_PrintPage reads this index while pd.Print runs, so it must be set before that
                // call.
                m_iCurrent = i;
                pd.Print();
            }
        }
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            string sFile = m_sPaths[m_iCurrent] as string;
            // A missing file draws nothing, so that job prints a blank page.
            if (File.Exists(sFile))
            {
                System.Drawing.Image image = System.Drawing.Image.FromFile(sFile);
                float iHeight = image.Height;
                float iWidth = image.Width;

                float iPrintedHeight = iHeight;
                float iPrintedWidth = iWidth;
                float iPrintWidth;
                float iPrintHeight;
                float fRatio;

                // In landscape mode the printable area's width and height are swapped.
                if (m_PrinterSettings.DefaultPageSettings.Landscape == false)
                {
                    iPrintWidth = m_PrinterSettings.DefaultPageSettings.PrintableArea.Width;
                    iPrintHeight = m_PrinterSettings.DefaultPageSettings.PrintableArea.Height;
                }
                else
                {
                    iPrintWidth = m_PrinterSettings.DefaultPageSettings.PrintableArea.Height;
                    iPrintHeight = m_PrinterSettings.DefaultPageSettings.PrintableArea.Width;
                }
                // A ratio of 1 avoids dividing by zero for a zero-sized image.
                if (iHeight == 0 || iWidth == 0)
                {
                    fRatio = 1;
                }
                else
                {
                    fRatio = iHeight / iWidth;
                }
                // Images are only ever shrunk. For example, 2000x1000 on an 800x1000 area gives a
                // ratio of 0.5, so it prints at 800x400.
                if (iPrintedWidth > iPrintWidth)
                {
                    iPrintedWidth = iPrintWidth;
                    iPrintedHeight = iPrintedWidth * fRatio;

                }
                // This catches tall images. For example, 500x3000 gives a ratio of 6, so the
                // height is clamped to 1000 and the width becomes about 166.7.
                if (iPrintedHeight > iPrintHeight)
                {
                    iPrintedHeight = iPrintHeight;
                    iPrintedWidth = iPrintedHeight / fRatio;

                }
                ev.Graphics.DrawImage(image, 0, 0, iPrintedWidth, iPrintedHeight);
                // Image.FromFile keeps the file locked until the image is disposed.
                image.Dispose();
                ev.HasMorePages = false;
            }
        }

    }
}
