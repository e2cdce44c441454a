using UnityEngine;
using UnityEngine.UI;

public class ActionDescription : MonoBehaviour
{
	public Text title;
	public Text body;
	public GameObject towerStat;

	public void ShowTitle(string text)
	{
		gameObject.SetActive(true);
		title.text = text;
		body.gameObject.SetActive(false);
		towerStat.SetActive(false);
	}

	public void ShowTower(MainTower tower)
	{
		gameObject.SetActive(true);
		body.gameObject.SetActive(true);
		towerStat.SetActive(true);
	}

	public void ChangeTitle(string text)
	{
		title.text = text;
	}

	public void ChangeBody(string text)
	{
		body.text = text;
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
