using UnityEngine;

public class BasePopup : MonoBehaviour
{
	protected bool isShow;

	public bool IsShow
	{
		get { return isShow; }
		set { isShow = value; }
	}

	public virtual void Show()
	{
		isShow = true;
		gameObject.SetActive(true);
	}

	public virtual void Hide()
	{
		isShow = false;
		gameObject.SetActive(false);
	}
}
