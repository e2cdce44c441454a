using UnityEngine;

public class ChangeSceneEffect : SingletonMonoBehaviour<ChangeSceneEffect>
{
	public GameObject cloud;

	public void OpenCloud()
	{
		cloud.SetActive(false);
	}

	public void CloseCloud()
	{
		cloud.SetActive(true);
	}
}
