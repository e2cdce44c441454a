using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (!instance)
			{
				instance = FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
