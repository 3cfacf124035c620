/*
 * Extension methods that set a camera transform's position or rotation, in world or local space,
 * so callers can write camera.ChangePos(p) instead of camera.transform.position = p.
 */
using UnityEngine;

static class CameraExt
{
	public static void ChangePos(this Camera test,Vector3 pos)
	{
		test.transform.position = pos;
	}
	public static void ChangeQua(this Camera test,Quaternion qua)
	{
		test.transform.rotation = qua;
	}
	public static void ChangeLocalPos(this Camera test,Vector3 localPos)
	{
		test.transform.localPosition = localPos;
	}
	public static void ChangeLoacalEuler(this Camera test,Vector3 localEuler)
	{
		test.transform.localEulerAngles = localEuler;
	}
	public static void ChangeEuler(this Camera test,Vector3 euler)
	{
		test.transform.eulerAngles = euler;
	}
}
