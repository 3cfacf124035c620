using System.IO;
using UnityEngine;

namespace Tuner
{
    /// <summary>
    /// Resource paths such as "/assets/effect/x.assetbundle" are looked up first in the downloaded
    /// package unpacked under FrameUtil.GetUnzipDir(), then in the package's streaming assets.
    /// </summary>
    public static class LocationHelper
    {
        public static bool IsOutterPackage(string path)
        {
            return File.Exists(FrameUtil.GetUnzipDir() + path);
        }

        public static string GetLoadFileURL(string path)
        {
            if (IsOutterPackage(path))
            {
                return "file://" + FrameUtil.GetUnzipDir() + path;
            }
            return "file://" + Application.streamingAssetsPath + path;
        }
    }
}
