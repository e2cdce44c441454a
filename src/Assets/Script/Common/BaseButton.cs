using UnityEngine;
using UnityEngine.UI;

public class BaseButton : MonoBehaviour
{
	void Awake()
	{
		GetComponent<Button>().onClick.AddListener(OnClick);
	}

	public virtual void OnClick()
	{
	}
}
