using UnityEngine;

public static class MathHelper
{
    /// <summary>
    /// The NGUI world position over a 3d point: the point's place on the screen as seen by the
    /// 3d camera, taken back into the world by the NGUI camera, on the UI plane (z 0).
    /// </summary>
    public static Vector3 Convert3dPosToNguiPos(Vector3 pos, Camera camera3d, Camera nguiCamera)
    {
        Vector3 nguiPos = nguiCamera.ScreenToWorldPoint(camera3d.WorldToScreenPoint(pos));
        nguiPos.z = 0;
        return nguiPos;
    }

    /// <summary>
    /// The ground point (x, z) turned by angle degrees about the y axis.
    /// </summary>
    public static Vector3 pointYaxisRotate(float x, float z, float angle)
    {
        return Quaternion.Euler(0, angle, 0) * new Vector3(x, 0, z);
    }
}
