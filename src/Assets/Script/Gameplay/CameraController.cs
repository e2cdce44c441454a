using UnityEngine;

public class CameraController : SingletonMonoBehaviour<CameraController>
{
	public enum CAMERA_STATE
	{
		FREE,
		LOCK,
	}

	public CAMERA_STATE cameraState;
}
