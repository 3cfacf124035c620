using UnityEngine;

/// <summary>
/// The one-finger drag of the perspective camera, which tells OnMainCameraChange callbacks its new
/// rotation. Only the unhooking is called in this fragment (BillBoard.OnDestroy), so nothing turns
/// the camera or hooks a callback here.
/// </summary>
public class PerspCameraOneFinger : MonoBehaviour
{
    private OnMainCameraChange m_cameraChangeCallback;

    public void RemoveCameraChangeCallback(OnMainCameraChange callback)
    {
        m_cameraChangeCallback -= callback;
    }
}
