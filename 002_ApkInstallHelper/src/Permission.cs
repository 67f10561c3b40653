/*
 * Holds one permission entry as four mutable values (name, Grostring, info text and a WoringType
 * level), each behind a get/set property that stores its input unchanged, with no validation or
 * null checks.
 */
using System;
using AdbTools;

namespace ApkInstallHelper
{
    public class Permission
    {
        private String name;
        private String grostring;
        private String permission;
        private WoringType level;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Grostring
        {
            get { return grostring; }
            set { grostring = value; }
        }

        /// <summary>
        /// Reads and writes the permission field, not name.
        /// </summary>
        public String PermissionInfo
        {
            get { return permission; }
            set { permission = value; }
        }

        public WoringType Level
        {
            get { return level; }
            set { level = value; }
        }


    }
}
