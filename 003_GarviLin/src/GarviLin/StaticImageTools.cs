/*
 * Loads a fixed set of skin, button, background and icon images from files under the application's
 * startup folder and keeps each in a public static field, so callers share one decoded copy
 * instead of reading the file again. All loading happens in static field initializers, which run
 * top to bottom when the type is first initialised, so a field can only reuse an image declared
 * above it. A later block gives extra names to images already loaded, and the last fields cut one
 * strip into quarters through TMButtonSlice. If any file is missing or unreadable, the type fails
 * to initialise and none of its fields can be read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarviLin{
    /// <summary>
    /// Each field hands out the same object to every caller, so disposing an image, or drawing onto
    /// it, through any field affects every user of that field and of every alias that points to it.
    /// </summary>
    public class StaticImageTools
    {
        /// <summary>
        /// The instance carries no state, because every member is static. Constructing one can
        /// trigger the type initializer if it has not run yet, but the images do not depend on this
        /// constructor.
        /// </summary>
        public StaticImageTools()
        {

            
        }
         //读取图片时会产生GDI+资源泄漏
        //为避免图片被读入内存造成内存变大，特将图片读到类里并以类变量的形式定义，以便后续程序调用
        public static Bitmap LoadingImage = new Bitmap(Application.StartupPath + @"/images/BasePage/StarLogin.gif");//图片-正在连接图片
        /// <summary>
        /// Each path is built by plain string concatenation. StartupPath has no trailing separator,
        /// so the leading slash in the literal supplies it: for example, C:\App plus
        /// /images/button/button_green.png gives C:\App/images/button/button_green.png, which
        /// Windows accepts.
        /// </summary>
        public static Bitmap AutoButtonImage = new Bitmap(Application.StartupPath + @"/images/button/button_green.png");//图片-自动连接按钮（一个图片，分为三份，共用）
        public static Bitmap AutoButtonImagewhite = new Bitmap(Application.StartupPath + @"/images/button/button_white.png");//图片-自动连接按钮（一个图片，分为三份，共用）
        /// <summary>
        /// FormTop is read once here and reused further down as PanTopBackgroundImage, FormLeftTop
        /// and FormRightTop, so those four names all return this one Bitmap.
        /// </summary>
        public static Bitmap FormTop=new Bitmap(Application.StartupPath+ @"/images/skin/FormTop.png");
        public static Bitmap TopButton=new Bitmap(Application.StartupPath+ @"/images/button/button_black.png");
        public static Bitmap redo_black=new Bitmap(Application.StartupPath+ @"/images/button/redo_black.png");
        public static Bitmap BigForm = new Bitmap(Application.StartupPath + @"/images/Box/big.png");
        /// <summary>
        /// LittleForm is also exposed later as NewFolderBackgroundImage, which shares this same
        /// object rather than loading a second copy.
        /// </summary>
        public static Bitmap LittleForm = new Bitmap(Application.StartupPath + @"/images/Box/little.png");
        public static Bitmap MinForm = new Bitmap(Application.StartupPath + @"/images/Box/min.png");
        public static Bitmap MsgForm = new Bitmap(Application.StartupPath + @"/images/Box/MessagBox.png");
        //驱动缺失过度页
        public static Bitmap DriverLoadingWin7Form = new Bitmap(Application.StartupPath + @"/images/Box/DriverLoadingWin7.jpg");
        public static Bitmap DriverLoadingWinXPForm = new Bitmap(Application.StartupPath + @"/images/Box/DriverLoadingWinXP.jpg");
        //声音图片
        public static Bitmap Sound_message = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/MessageIco.png");
        public static Bitmap Sound_ring = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/RingIco.png");
        public static Bitmap Sound_timer = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/TimerIco.png");
        public static Bitmap Sound_MessageIco_orange = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/MessageIco_orange.png");
        public static Bitmap Sound_MessageIco_white = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/MessageIco_white.png");
        public static Bitmap Sound_RingIco_orange = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/RingIco_orange.png");
        public static Bitmap Sound_RingIco_white = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/RingIco_white.png");
        public static Bitmap Sound_TimerIco_orange = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/TimerIco_orange.png");
        public static Bitmap Sound_TimerIco_white = new Bitmap(Application.StartupPath + @"/images/SoundManager/ico/TimerIco_white.png");
        //CheckBox
        public static Bitmap checkbox_down = new Bitmap(Application.StartupPath + @"/images/Littleicons/checkbox_down.bmp");
        /// <summary>
        /// A Bitmap built from a file path keeps that file open for as long as the Bitmap lives. A
        /// static field like these therefore holds its image file until the Bitmap is disposed, so
        /// the file cannot be replaced while the program is running.
        /// </summary>
        public static Bitmap checkbox_normal = new Bitmap(Application.StartupPath + @"/images/Littleicons/checkbox_normal.bmp");
        //MainForm
        public static Bitmap soft_normal = new Bitmap(Application.StartupPath + @"/images/button/soft_normal.png");
        public static Bitmap soft_over = new Bitmap(Application.StartupPath + @"/images/button/soft_over.png");
        public static Bitmap move_normal = new Bitmap(Application.StartupPath + @"/images/button/move_normal.png");
        public static Bitmap move_over = new Bitmap(Application.StartupPath + @"/images/button/move_over.png");
        public static Bitmap PlayingBar = new Bitmap(Application.StartupPath + @"/images/Littleicons/volume_loud.png");
        public static Bitmap MainForm_Tbnomal = new Bitmap(Application.StartupPath + @"/images/windowsbar/nomal.png");
        public static Bitmap MainForm_TbMax = new Bitmap(Application.StartupPath + @"/images/windowsbar/max.png");
        /// <summary>
        /// The verbatim string keeps the doubled slashes as written. Path parsing treats repeated
        /// separators as one, so this resolves to the same folder as the single-slash paths.
        /// </summary>
        public static Bitmap MainForm_WindowsBar_menu = new Bitmap(Application.StartupPath + @"//images//windowsbar//menu.png");
        public static Bitmap BoxCloseImage = new Bitmap(Application.StartupPath + @"/images/windowsbar/popup_close.png");
        public static Bitmap FormCloseImage = new Bitmap(Application.StartupPath + @"/images/windowsbar/close.png");
        public static Bitmap MainForm_TbMin = new Bitmap(Application.StartupPath + @"/images/windowsbar/min.png");
        public static Bitmap MainForm_TbSkin = new Bitmap(Application.StartupPath + @"/images/windowsbar/skin.png");
        public static Bitmap MainForm_Userselect = new Bitmap(Application.StartupPath + @"/images/windowsbar/userselect.png");
        public static Bitmap MainForm_User = new Bitmap(Application.StartupPath + @"/images/windowsbar/user.png");

        public static Bitmap LogoForCopy = new Bitmap(Application.StartupPath + @"/images/Littleicons/A_1.png");
        public static Bitmap SelectPhoneBackgroundImage = new Bitmap(Application.StartupPath + @"/images/SelectPhone/bk.png");
        //TaskManager
        public static Bitmap TaskmanagerAudio = new Bitmap(Application.StartupPath +  @"/images/taskmanager/Audio.png");
        public static Bitmap TaskmanagerComplete = new Bitmap(Application.StartupPath +  @"/images/taskmanager/Complete.png");
        public static Bitmap TaskmanagerFile = new Bitmap(Application.StartupPath +  @"/images/taskmanager/file.png");
        public static Bitmap TaskmanagerEbook = new Bitmap(Application.StartupPath +  @"/images/taskmanager/Ebook.png");
        public static Bitmap Taskmanagerpicture = new Bitmap(Application.StartupPath +  @"/images/taskmanager/picture.png");

        public static Bitmap TaskmanagerRemoveDown = new Bitmap(Application.StartupPath +  @"/images/taskmanager/deleteDown.png");
        public static Bitmap TaskmanagerRemoveNormal = new Bitmap(Application.StartupPath +  @"/images/taskmanager/deleteNormal.png");
        public static Bitmap TaskmanagerRemoveHover = new Bitmap(Application.StartupPath +  @"/images/taskmanager/deleteHover.png");
        
        public static Bitmap TaskmanagerSofeware = new Bitmap(Application.StartupPath +  @"/images/taskmanager/Sofeware.png");
        public static Bitmap TaskmanagerVideo = new Bitmap(Application.StartupPath +  @"/images/taskmanager/Video.png");
        public static Bitmap TaskmanagerFileDownload = new Bitmap(Application.StartupPath +  @"/images/taskmanager/FileDownload.png");
        public static Bitmap TaskmanagerProgress = new Bitmap(Application.StartupPath +  @"/images/taskmanager/Progress.png");

        public static Bitmap TaskmanagerTaskBk = new Bitmap(Application.StartupPath +  @"/images/taskmanager/TaskBk.png");
        /// <summary>
        /// This is the source strip for the three button-state slices at the end of the class. It
        /// must stay declared above them, because TMButtonSlice reads it while those fields are
        /// being initialised.
        /// </summary>
        public static Bitmap TaskmanagerTMButtonImage = new Bitmap(Application.StartupPath +  @"/images/taskmanager/TMButtonImage.png");
        public static Bitmap TaskmanagerTMCountImage = new Bitmap(Application.StartupPath +  @"/images/taskmanager/TMCountImage.png");
        //SelectPhone
        public static Bitmap SelectPhoneRefreshdown = new Bitmap(Application.StartupPath + @"/images/SelectPhone/refresh_down.png");
        public static Bitmap SelectPhoneRefreshover = new Bitmap(Application.StartupPath + @"/images/SelectPhone/refresh_over.png");
        public static Bitmap SelectPhonRefreshenormal = new Bitmap(Application.StartupPath + @"/images/SelectPhone/refresh_normal.png");
        public static Bitmap SelectPhonRefreshedisabled = new Bitmap(Application.StartupPath + @"/images/SelectPhone/refresh_disabled.png");

        public static Bitmap SelectPhonePredown = new Bitmap(Application.StartupPath + @"/images/SelectPhone/pre_down.png");
        public static Bitmap SelectPhonePreover = new Bitmap(Application.StartupPath + @"/images/SelectPhone/pre_over.png");
        public static Bitmap SelectPhonePrenormal = new Bitmap(Application.StartupPath + @"/images/SelectPhone/pre_normal.png");

        public static Bitmap SelectPhoneNextdown = new Bitmap(Application.StartupPath + @"/images/SelectPhone/next_down.png");
        public static Bitmap SelectPhoneNextover = new Bitmap(Application.StartupPath + @"/images/SelectPhone/next_over.png");
        public static Bitmap SelectPhoneNextnormal = new Bitmap(Application.StartupPath + @"/images/SelectPhone/next_normal.png");
        public static Bitmap SelectPhoneNoDiscover = new Bitmap(Application.StartupPath + @"/images/SelectPhone/bk_no_discover.png");

        public static Bitmap Music_LoadingImage = new Bitmap(Application.StartupPath + @"/images/SoundManager/Player/Music_LoadingImage.Image.gif");
        public static Bitmap Pan_Player = new Bitmap(Application.StartupPath + @"/images/SoundManager/Pan_Player.png");
        public static Bitmap Pan_ProgressBarL = new Bitmap(Application.StartupPath + @"/images/SoundManager/Player/ProgressBarL.png");
        public static Bitmap Pan_ProgressBarM = new Bitmap(Application.StartupPath + @"/images/SoundManager/Player/ProgressBarM.png");
        public static Bitmap Pan_ProgressBarR = new Bitmap(Application.StartupPath + @"/images/SoundManager/Player/ProgressBarR.png");
        public static Bitmap Panel_CopyBackgroundImage = new Bitmap(Application.StartupPath + @"/images/BasePage/Panel_CopyBackgroundImage.png");
        public static Bitmap PhoneNull_BackImage = new Bitmap(Application.StartupPath + @"/images/BasePage/PhoneNull_BackImage.png");
        public static Bitmap DivideImage = new Bitmap(Application.StartupPath + @"/images/BasePage/DivideImage.png");
        public static Bitmap Memorry_music_green = new Bitmap(Application.StartupPath + @"/images/BasePage/Memorry_music_green.png");
        public static Bitmap Memorry_video_blue = new Bitmap(Application.StartupPath + @"/images/BasePage/Memorry_video_blue.png");
        public static Bitmap Memorry_video_purple = new Bitmap(Application.StartupPath + @"/images/BasePage/Memorry_video_purple.png");
        public static Bitmap Memorry_video_brown = new Bitmap(Application.StartupPath + @"/images/BasePage/Memorry_brown.png");
        public static Bitmap Memorry_other_yellow = new Bitmap(Application.StartupPath + @"/images/BasePage/Memorry_other_yellow.png");
        public static Bitmap Memorry_free_glay = new Bitmap(Application.StartupPath + @"/images/BasePage/Memorry_free_glay.png");
        public static Bitmap Memorry_ClientSelectBar = new Bitmap(Application.StartupPath + @"/images/BasePage/ClientSelectBar.png");
        public static Bitmap BasePageUSB = new Bitmap(Application.StartupPath + @"/images/BasePage/USB.png");
        public static Bitmap BasePageWifi = new Bitmap(Application.StartupPath + @"/images/BasePage/Wifi.png");
        public static Bitmap USBBackgroundImage = new Bitmap(Application.StartupPath + @"/images/BasePage/USB_WellPaper.png");
        public static Bitmap WIFIBackgroundImage = new Bitmap(Application.StartupPath + @"/images/BasePage/Wifi_WellPaper.png");
        public static Bitmap Pan_ShowMemoryImage = new Bitmap(Application.StartupPath + @"/images/MainForm/Pan_ShowMemoryImage.png");
        public static Bitmap Pan_ShowPhoneImage = new Bitmap(Application.StartupPath + @"/images/MainForm/button_phone.png");
        public static Bitmap Pan_ShowSdcardImage = new Bitmap(Application.StartupPath + @"/images/MainForm/button_sdcard.png");
        public static Bitmap Pic_LogoImage = new Bitmap(Application.StartupPath + @"/images/MainForm/Pic_LogoImage.png");
        /// <summary>
        /// The icon paths use backslashes where the fields above use forward slashes; both
        /// separators are valid on Windows. These two are Icon objects rather than Bitmaps, so they
        /// can go where an Icon is required without conversion.
        /// </summary>
        public static Icon MainForm_stray = new Icon(Application.StartupPath + @"\images\MainForm\stray.ico");
        public static Icon Notify_stray =  new Icon(Application.StartupPath + @"\images\MainForm\Notify.ico");
        public static Bitmap MainForm_404 = new Bitmap(Application.StartupPath + @"/images/MainForm/404.png");
        public static Bitmap LittleiconsCircle_Info = new Bitmap(Application.StartupPath + @"/images/Littleicons/Circle_Info.png");
        /// <summary>
        /// LittleiconsTrash_can is later aliased as DeleteButton, so both names refer to this one
        /// Bitmap.
        /// </summary>
        public static Bitmap LittleiconsTrash_can = new Bitmap(Application.StartupPath + @"/images/Littleicons/Trash_can.png");
        public static Bitmap LittleiconsWarning_32 = new Bitmap(Application.StartupPath + @"/images/Littleicons/Warning_32.png");
        
        public static Bitmap SearchboxBackgroundImage = new Bitmap(Application.StartupPath + @"/images/Common/SearchboxBackgroundImage.png");
        public static Bitmap SearchClear = new Bitmap(Application.StartupPath + @"/images/button/button.png");
        public static Bitmap Ebookdefult = new Bitmap(Application.StartupPath + @"/images/Common/Ebookdefult.jpg");
        /// <summary>
        /// This literal lacks the verbatim prefix, which changes nothing because it contains no
        /// backslashes. The image is reused as TreeNodeSelected below.
        /// </summary>
        public static Bitmap ListBackImageBeSeleted = new Bitmap(Application.StartupPath + "/images/Common/ListBI_BeSeleted.jpg");

        //PART Menu
        public static Bitmap FileManager = new Bitmap(Application.StartupPath + @"/images/menu/tools/FileManager.png");
        public static Bitmap Message = new Bitmap(Application.StartupPath + @"/images/menu/tools/Message.png");
        public static Bitmap VideoConverter = new Bitmap(Application.StartupPath + @"/images/menu/tools/VideoConverter.png");
        public static Bitmap WifiCinema = new Bitmap(Application.StartupPath + @"/images/menu/tools/WifiCinema.png");
        public static Bitmap PowerSaveing = new Bitmap(Application.StartupPath + @"/images/menu/tools/PowerSaveing.png");
        public static Bitmap Speed = new Bitmap(Application.StartupPath + @"/images/menu/tools/Speed.png");
        public static Bitmap ApkInstall = new Bitmap(Application.StartupPath + @"/images/menu/tools/ApkInstall.png");
        public static Bitmap SymnianTran = new Bitmap(Application.StartupPath + @"/images/menu/tools/SymbianTran.png");

        public static Bitmap Menu_home = new Bitmap(Application.StartupPath + @"/images/menu/home.png");
        public static Bitmap Menu_download = new Bitmap(Application.StartupPath + @"/images/menu/download.png");
        public static Bitmap Menu_soft = new Bitmap(Application.StartupPath + @"/images/menu/soft.png");
        public static Bitmap Menu_tools = new Bitmap(Application.StartupPath + @"/images/menu/tools.png");
        public static Bitmap Menu_image = new Bitmap(Application.StartupPath + @"/images/menu/image.png");
        public static Bitmap Menu_movie = new Bitmap(Application.StartupPath + @"/images/menu/movie.png");
        public static Bitmap Menu_ebook = new Bitmap(Application.StartupPath + @"/images/menu/ebook.png");

        /// <summary>
        /// The splash image is loaded in the same type initialisation as every other field. It only
        /// becomes readable once the whole set of files has been read without error.
        /// </summary>
        public static Bitmap SplashImage = new Bitmap(Application.StartupPath + @"/images/Common/Splash.jpg");

        public static Bitmap BigLeftImage = new Bitmap(Application.StartupPath + @"/images/Common/big_left.png");
        public static Bitmap SmallLeftImage = new Bitmap(Application.StartupPath + @"/images/Common/small_left.png");
        //主界面变色所需图片
        public static Bitmap MainForm_bkB = new Bitmap(Application.StartupPath + @"/images/skin/bg_blue.png");
        public static Bitmap MainForm_bkG = new Bitmap(Application.StartupPath + @"/images/skin/bg_green.png");
        public static Bitmap MainForm_bkP = new Bitmap(Application.StartupPath + @"/images/skin/bg_pink.png");
        public static Bitmap MainForm_bkLight = new Bitmap(Application.StartupPath + @"/images/skin/bg_light.png");
        public static Bitmap MainForm_bg_selected = new Bitmap(Application.StartupPath + @"/images/skin/bg_selected.png");
        public static Bitmap MainForm_sk_blue = new Bitmap(Application.StartupPath + @"/images/skin/sk_blue.png");
        public static Bitmap MainForm_sk_pink = new Bitmap(Application.StartupPath + @"/images/skin/sk_pink.png");
        public static Bitmap MainForm_sk_green = new Bitmap(Application.StartupPath + @"/images/skin/sk_green.png");
        //主窗体、电子书等处用到的图片：用上面已经读入的图片
        public static Bitmap MainForm_BKNormal = MainForm_bkB;
        /// <summary>
        /// The alias fields, starting with MainForm_BKNormal, copy references at initialisation
        /// time. They point at the same Bitmap objects as the fields named on the right, so no
        /// extra file is read, and disposing either name invalidates both. Moving an alias above
        /// its source would leave it null, because initializers run in written order. Assigning a
        /// new Bitmap to a source field later does not update any alias that was copied from it.
        /// </summary>
        public static Bitmap MainForm_BKMax = MainForm_bkB;
        public static Bitmap MainForm_BKNormalForXp = MainForm_bkB;
        /// <summary>
        /// BackgroundImage shares the light skin background, whereas the three fields above all
        /// share the blue one.
        /// </summary>
        public static Bitmap BackgroundImage = MainForm_bkLight;
        public static Bitmap PanTopBackgroundImage = FormTop;
        public static Bitmap FormLeftTop = FormTop;
        public static Bitmap FormRightTop = FormTop;
        public static Bitmap NewFolderBackgroundImage = LittleForm;
        public static Bitmap DeleteButton = LittleiconsTrash_can;
        public static Bitmap TreeNodeSelected = ListBackImageBeSeleted;
        //任务管理按钮：TMButtonImage 竖排四格（普通、经过、按下、不可用）
        public static Bitmap TaskmanagerTMButtonImage_Normal = TMButtonSlice(0);
        /// <summary>
        /// Each slice is a separate Bitmap copied out of the strip, so these fields stay
        /// independent of TaskmanagerTMButtonImage and of each other. They rely on that strip being
        /// initialised above. Placed earlier, TMButtonSlice would read a null field and the type
        /// initializer would fail. Only quarters 0, 1 and 2 are cut into fields here.
        /// </summary>
        public static Bitmap TaskmanagerTMButtonImage_Over = TMButtonSlice(1);
        public static Bitmap TaskmanagerTMButtonImage_Down = TMButtonSlice(2);

        /// <summary>
        /// Returns quarter number index of the strip, counted from the top, as a new Bitmap with
        /// the strip's full width and pixel format. Valid indexes are 0 to 3. Any other value asks
        /// for a rectangle outside the image, and Clone throws.
        /// </summary>
        private static Bitmap TMButtonSlice(int index)
        {
            // This is integer division. A strip 120 pixels high gives h = 30. If the height is not
            // a multiple of four, say 122, h is still 30, and the bottom two rows fall into no
            // slice.
            int h = TaskmanagerTMButtonImage.Height / 4;
            // The rectangle starts at y = h * index. For example, index 2 with h = 30 covers rows
            // 60 through 89 across the full width. Passing the source PixelFormat keeps any alpha
            // channel in the copy.
            return TaskmanagerTMButtonImage.Clone(new Rectangle(0, h * index, TaskmanagerTMButtonImage.Width, h), TaskmanagerTMButtonImage.PixelFormat);
        }
    }
}
