/// <summary>
/// Touch events that drive the camera; numbered from 301, clear of the battle events.
/// </summary>
public enum CameraEvent
{
    OneFingerTouchDown = 301,
    OneFingerTouchUpdate = 302,
    OneFingerTouchUp = 303,
    TwoFingerTouchDown = 304,
    TwoFingerTouchUpdate = 305,
    TwoFingerTouchUp = 306,
}
