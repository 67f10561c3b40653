using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GarviLin;
using NewControls;
using TaskManager;
using TianjiaWindowsFormsControl;
using Xunit;

namespace Tests
{
    public class GarviLinTests
    {
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "SetConfig.xml");

        // 测试前后保留安装目录里原有的 SetConfig.xml
        private static void WithoutConfigFile(Action test)
        {
            string backup = File.Exists(ConfigFile) ? File.ReadAllText(ConfigFile) : null;
            File.Delete(ConfigFile);
            try
            {
                test();
            }
            finally
            {
                File.Delete(ConfigFile);
                if (backup != null)
                {
                    File.WriteAllText(ConfigFile, backup);
                }
            }
        }

        [Fact]
        public void SettingTools_WithoutSetConfigXml_UsesDefaults()
        {
            WithoutConfigFile(() =>
            {
                SettingTools st = new SettingTools();

                Assert.Equal("Audio", st.AudioSaveDir);
                Assert.Equal("Vedio", st.VedioSaveDir);
                Assert.Equal("wallPaper", st.WallPaperSaveDir);
                Assert.Equal("JalletoEbook", st.EBookSaveDir);
                Assert.Equal(CloseType.Nothing, st.CloseToClose);
                Assert.Equal(0, (int)st.CloseToClose);
                Assert.True(st.OpenStarHelper);
                Assert.False(st.SetProxy);
                Assert.EndsWith("BraneTor", st.Savepath);
                Assert.False(File.Exists(ConfigFile));
            });
        }

        [Fact]
        public void SettingTools_SavedSettings_AreReadBackFromSetConfigXml()
        {
            WithoutConfigFile(() =>
            {
                SettingTools st = new SettingTools();
                st.Savepath = "/tmp/保存";
                st.AudioSaveDir = "音乐";
                st.VedioSaveDir = "视频";
                st.WallPaperSaveDir = "壁纸";
                st.EBookSaveDir = "电子书";
                st.OpenStarHelper = false;
                st.CloseToClose = CloseType.CloseOnce;
                st.SetProxy = true;
                st.ProxyServer = "127.0.0.1";
                st.ProxyPort = "8080";
                st.ProxyUser = "user";
                st.ProxyPassPort = "pass";
                st.SaveSetting();

                SettingTools read = new SettingTools();

                Assert.Equal("/tmp/保存", read.Savepath);
                Assert.Equal("音乐", read.AudioSaveDir);
                Assert.Equal("视频", read.VedioSaveDir);
                Assert.Equal("壁纸", read.WallPaperSaveDir);
                Assert.Equal("电子书", read.EBookSaveDir);
                Assert.False(read.OpenStarHelper);
                // MainForm 把记住的“退出程序”读作 CT_Exit
                Assert.Equal(CloseType.CT_Exit, read.CloseToClose);
                Assert.True(read.SetProxy);
                Assert.Equal("127.0.0.1", read.ProxyServer);
                Assert.Equal("8080", read.ProxyPort);
                Assert.Equal("user", read.ProxyUser);
                Assert.Equal("pass", read.ProxyPassPort);
            });
        }

        /// <summary>
        /// 程序用到的 003 的每个控件和对话框都建出来、显示、画一次：缺图片、资源或 Win32 函数都会在这里失败。
        /// </summary>
        [Fact]
        public void ControlsAndDialogsOfGarviLin_CreateAndShow()
        {
            var controls = new List<Func<Control>>
            {
                () => { var b = new TitileButton(); b.DrawText = "确定"; b.UpdateImage(StaticImageTools.AutoButtonImage, 25); return b; },
                () => new ProcWithWord { Sum = 100, NowIndex = 40 },
                () => new WaitControl(),
                () => new SelectPhoneSimple(),
                () => new SelectPhone(),
                () => new SearchBox(),
                () => new AplhaTextBox(),
                () => new SoftListControl(),
                () => new SoundListControl(),
                () => new TreeViewWithPaint(),
                () => new TaskManagerEx(),
            };
            // 对话框按 EBookManager 的用法设好再显示
            var dialogs = new List<Func<Form>>
            {
                () => new OpaqueForm(),
                () => new Setting(),
                () => new CloseDialog(),
                () => new UnInstallMessageBox { Dt = DeleteType.Ebook, FilePath = new List<DeleteItem>() },
                () => new ShowMessageBox(),
                () => new Recovery(),
                () => new TaskPanel(),
                () => { var t = new TianjiaUserControl(); t.Setguanliqufen("6"); t.SetTitleName("添加电子书"); return t; },
            };

            var failures = new List<string>();
            ThreadExceptionEventHandler onError = (s, e) => failures.Add("UI thread: " + e.Exception);
            Application.ThreadException += onError;
            try
            {
                foreach (var make in controls)
                {
                    using (var host = new Form())
                    {
                        Try(failures, () =>
                        {
                            Control c = make();
                            host.Controls.Add(c);
                            host.Show();
                            // 遮罩层盖在已显示的窗体上
                            var mo = new MyOpaqueLayer(100, false) { Dock = DockStyle.Fill, Of = host };
                            host.Controls.Add(mo);
                            mo.GetNewBackImage(true);
                            mo.Show();
                            mo.BringToFront();
                            Paint(host);
                            DrawToBitmap(c);
                        });
                    }
                }
                foreach (var make in dialogs)
                {
                    Try(failures, () =>
                    {
                        using (Form f = make())
                        {
                            f.Show();
                            Paint(f);
                            f.Close();
                        }
                    });
                }
            }
            finally
            {
                Application.ThreadException -= onError;
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine + Environment.NewLine, failures));
        }

        private static void Try(List<string> failures, Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                failures.Add(e.ToString());
            }
        }

        private static void Paint(Form f)
        {
            Application.DoEvents();
            f.Refresh();
            Application.DoEvents();
        }

        private static void DrawToBitmap(Control c)
        {
            using (var bmp = new System.Drawing.Bitmap(Math.Max(1, c.Width), Math.Max(1, c.Height)))
            {
                c.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
            }
        }
    }
}
