/*
 * Opens MapViewUpgradeAvailableDlg modally twice, pressing Enter and then Esc through the focused
 * control, and checks the result of each along with the title, labels and icon. ShowAndPress hooks
 * Shown and posts the key with BeginInvoke, so the key runs inside the modal loop once the form is
 * up. It unhooks afterwards so the second showing doesn't press twice. MapViewConstantsTests
 * checks that the constant messages contain the program's product name.
 */
using System;
using System.Windows.Forms;
using SilentImageUtilities;
using Xunit;

namespace SilentImageUtilities.Tests
{
    public class MapViewUpgradeAvailableDlgTests
    {
        [Fact]
        public void OpensWithTheIconAndClosesOnEnterOrEsc()
        {
            using (MapViewUpgradeAvailableDlg dlg = new MapViewUpgradeAvailableDlg())
            {
                PictureBox icon = (PictureBox)dlg.Controls["pbSilentImageIcon"];
                bool iconShown = false;
                // Shown fires on each ShowDialog. The flag records whether the icon was visible
                // and had an image at that moment.
                dlg.Shown += (s, e) => iconShown = icon.Visible && icon.Image != null;
                dlg.VersionDescription = "Faster card loading";
                // Setting null after a text is expected to leave the earlier text in place.
                dlg.VersionDescription = null;

                Assert.Equal("Faster card loading", dlg.VersionDescription);
                Assert.Equal(MapViewConstants.APPNAME, dlg.Text);
                Assert.Contains(GlobalFunctions.GetAppName(), dlg.Controls["lblTitle"].Text);
                Assert.Contains(GlobalFunctions.GetAppName(), dlg.Controls["lblNewVersion"].Text);
                Assert.Equal(DialogResult.OK, ShowAndPress(dlg, Keys.Enter));
                Assert.True(iconShown);
                Assert.Equal(DialogResult.Cancel, ShowAndPress(dlg, Keys.Escape));
            }
        }

        /// <summary>
        /// Shows the dialog and, once it is up, hands the key to the control that has the focus,
        /// as the message loop does with a key that is typed
        /// </summary>
        private static DialogResult ShowAndPress(Form dlg, Keys key)
        {
            EventHandler press = (s, e) => dlg.BeginInvoke((MethodInvoker)delegate
            {
                // Where no control has the focus, the form itself takes the key.
                Control focused = dlg.ActiveControl ?? dlg;
                Message keyDown = Message.Create(focused.Handle, WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
                // PreProcessMessage runs the dialog-key handling that the message loop applies to
                // a typed key before dispatch. Enter and Esc close the dialog through that
                // handling.
                focused.PreProcessMessage(ref keyDown);
            });
            dlg.Shown += press;
            try
            {
                return dlg.ShowDialog();
            }
            finally
            {
                // Unhooking keeps a later showing from pressing this key as well.
                dlg.Shown -= press;
            }
        }

        /// <summary>
        /// The Win32 message number for a key going down.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
    }

    public class MapViewConstantsTests
    {
        [Fact]
        public void MessagesNameTheProgramThatUsesTheLibrary()
        {
            // GetAppName reads Application.ProductName, so all three strings follow the product
            // name of the running program.
            Assert.NotEqual("", GlobalFunctions.GetAppName());
            Assert.Equal("CALBEMEX " + GlobalFunctions.GetAppName(), MapViewConstants.APPNAME);
            Assert.StartsWith(GlobalFunctions.GetAppName() + " was unable to locate a CALBEMEX Memory Card", MapViewConstants.DETECT_CF_CARD_RETRY_PROMPT);
        }
    }
}
