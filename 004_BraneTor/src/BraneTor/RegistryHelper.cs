using Microsoft.Win32;

namespace RegistryHelper
{
    /// <summary>
    /// 文件类型注册信息
    /// </summary>
    public class FileTypeRegInfo
    {
        /// <summary>
        /// 扩展名，如 .apk
        /// </summary>
        public string ExtendName;

        /// <summary>
        /// 说明
        /// </summary>
        public string Description;

        /// <summary>
        /// 关联的图标
        /// </summary>
        public string IcoPath;

        /// <summary>
        /// 打开该类型文件的程序
        /// </summary>
        public string ExePath;

        public FileTypeRegInfo(string extendName)
        {
            this.ExtendName = extendName;
        }
    }

    /// <summary>
    /// 在 HKEY_CLASSES_ROOT 下注册文件类型的打开方式
    /// </summary>
    public static class FileTypeRegister
    {
        /// <summary>
        /// 注册：HKCR\.ext 指向 HKCR\EXT_FileType，其下写说明、图标和 shell\open\command
        /// </summary>
        public static void RegisterFileType(FileTypeRegInfo regInfo)
        {
            string relationName = regInfo.ExtendName.Substring(1).ToUpper() + "_FileType";

            RegistryKey fileTypeKey = Registry.ClassesRoot.CreateSubKey(regInfo.ExtendName);
            fileTypeKey.SetValue("", relationName);
            fileTypeKey.Close();

            RegistryKey relationKey = Registry.ClassesRoot.CreateSubKey(relationName);
            relationKey.SetValue("", regInfo.Description);

            RegistryKey iconKey = relationKey.CreateSubKey("DefaultIcon");
            iconKey.SetValue("", regInfo.IcoPath);
            iconKey.Close();

            RegistryKey commandKey = relationKey.CreateSubKey(@"Shell\Open\Command");
            commandKey.SetValue("", "\"" + regInfo.ExePath + "\" \"%1\"");
            commandKey.Close();

            relationKey.Close();
        }
    }
}
