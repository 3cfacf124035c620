/*
 * Every frame, sets the object's rotation to the camera's rotation times a stored offset.
 * setCamera uses the object's starting local rotation as that offset, while SetCameraNew uses the
 * identity, so the object copies the camera's rotation exactly.
 */
using UnityEngine;

class BillBoardUpdate : MonoBehaviour
{
	private Transform m_cameraTransform;
	private Transform m_tranfrom;
	private Quaternion m_direction = new Quaternion();
	public void setCamera(Camera camera)
	{
		m_cameraTransform = camera.transform;
		m_direction.x = transform.localRotation.x;
		m_direction.y = transform.localRotation.y;
		m_direction.z = transform.localRotation.z;
		m_direction.w = transform.localRotation.w;
		m_tranfrom = transform;
	}
    public void SetCameraNew(Camera camera)
    {
        m_cameraTransform = camera.transform;
        m_direction.eulerAngles = Vector3.zero;
        m_tranfrom = transform;
    }
	//Update is called once per frame
	void Update()
	{
		m_tranfrom.rotation = m_cameraTransform.rotation*m_direction;
	}
}
