/*
 * Keeps an object's orientation fixed relative to a camera: the object's starting local rotation
 * is saved as an offset and multiplied after the camera's rotation. setCamera must run first,
 * because the callback does nothing until setCamera has cached the transform.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour {

	private Transform m_cameraTransform;
	private Transform m_tranfrom;
	private Quaternion m_direction = new Quaternion();
	private void Init(){
		m_direction.x = transform.localRotation.x;
		m_direction.y = transform.localRotation.y;
		m_direction.z = transform.localRotation.z;
		m_direction.w = transform.localRotation.w;
		m_tranfrom = transform;
	}
	public void setCamera(Camera camera)
	{
		Init();
		m_cameraTransform = camera.transform;
		m_tranfrom.rotation = m_cameraTransform.rotation*m_direction;
	}
	public void CameraChangeCallback(Quaternion rotation)
	{
        if (m_tranfrom != null)
        {
            m_tranfrom.rotation = rotation * m_direction;
        }
	}
	void OnDestroy()
	{
        // Unregisters from the camera's PerspCameraOneFinger, if it has one, so the camera stops
        // calling back into a destroyed billboard.
        if (m_cameraTransform != null)
        {
            PerspCameraOneFinger cameraOneFinger = m_cameraTransform.GetComponent<PerspCameraOneFinger>();
            if (cameraOneFinger != null)
            {
                cameraOneFinger.RemoveCameraChangeCallback(CameraChangeCallback);
            }
        }
	}
}
