/*
 * Loads the program's button, icon, state and background pictures from disk into shared Bitmap
 * fields that any form can read. Each path is Application.StartupPath plus a relative path with
 * forward slashes, so the images folder must sit beside the executable.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoConverter
{
    /// <summary>
    /// All fields are filled together when the runtime initializes the class. If any one file is
    /// missing or unreadable, the Bitmap constructor throws. That surfaces as a
    /// TypeInitializationException and leaves every field here unusable for the rest of the
    /// process.
    /// </summary>
    class ImagePath
    {
        /// <summary>
        /// A Bitmap built from a file path keeps that file open until it is disposed, so these
        /// files stay locked while the program runs.
        /// </summary>
        public static Bitmap LoadingImage = new Bitmap(Application.StartupPath + @"/images/BasePage/StarLogin.gif");
        public static Bitmap bt_addImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/bt_add.png");
        public static Bitmap tbt_deleteImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/bt_delete.png");
        public static Bitmap tbt_ascendImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/bt_asc.png");
        public static Bitmap tbt_dscImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/bt_dsc.png");
        /// <summary>
        /// The start and stop fields load the same file, but each call to new Bitmap makes a
        /// separate object, so changing or disposing one leaves the other intact.
        /// </summary>
        public static Bitmap bt_StartTranImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/button_green.png");
        public static Bitmap bt_StopTranImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/button_green.png");
        /// <summary>
        /// The same holds for these three fields, which all load one shared file.
        /// </summary>
        public static Bitmap bt_androidImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/btback.png");
        public static Bitmap bt_iphoneImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/btback.png");
        public static Bitmap bt_ipadImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/btback.png");
        public static Bitmap tb_closeImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/close.png");
        public static Bitmap tb_minImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/minsize.png");
        public static Bitmap st1Image = new Bitmap(Application.StartupPath + @"/images/VideoConverter/st1.png");
        public static Bitmap st2Image = new Bitmap(Application.StartupPath + @"/images/VideoConverter/st2.png");
        public static Bitmap andoridImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/andorid.png");
        public static Bitmap iphoneImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/iphone.png");
        public static Bitmap ipadImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/ipad.png");
        public static Bitmap pspImage = new Bitmap(Application.StartupPath + @"/images/VideoConverter/psp.png");
        public static Bitmap State1Image = new Bitmap(Application.StartupPath + @"/images/VideoConverter/State1.png");
        public static Bitmap State0Image = new Bitmap(Application.StartupPath + @"/images/VideoConverter/State0.png");
        public static Bitmap State2Image = new Bitmap(Application.StartupPath + @"/images/VideoConverter/State2.png");
        /// <summary>
        /// This image comes from the Box folder, so that folder must ship alongside VideoConverter
        /// and BasePage.
        /// </summary>
        public static Bitmap bgImage = new Bitmap(Application.StartupPath + @"/images/Box/MessagBox.png");
    }
}
