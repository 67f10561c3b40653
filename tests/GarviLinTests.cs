using System;
using System.IO;
using System.Windows.Forms;
using GarviLin;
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
    }
}
