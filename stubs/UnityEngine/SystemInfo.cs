// Stand-in for Unity's SystemInfo: facts of this machine (OS, a device id derived from the machine name) in Unity's shape.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        private static string s_DeviceId;

        public static string operatingSystem
        {
            get { return Environment.OSVersion.ToString(); }
        }

        public static string deviceModel
        {
            get { return "PC"; }
        }

        /// <summary>A stable hex id for this machine and user, as Unity gives one per device.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_DeviceId == null)
                {
                    byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    s_DeviceId = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return s_DeviceId;
            }
        }
    }
}
