using System;

namespace AdbTools
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public class User
    {
    }
}
