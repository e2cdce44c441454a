using UnityEngine;

public class TowerOption : MonoBehaviour
{
	public static TowerOption instance;

	public ActionDescription actDes;
	public TowerFunction[] mainTowerFunction = new TowerFunction[6];
	public TowerPlaceController tpc;

	MainTower tower;
	int selected;

	void Awake()
	{
		instance = this;
		gameObject.SetActive(false);
	}

	public void Show(MainTower tower)
	{
		this.tower = tower;
		selected = -1;
		gameObject.SetActive(true);
		transform.position = tower.transform.position;
		tpc.range.transform.position = tower.transform.position;
		tpc.range.SetActive(true);
		foreach (var function in mainTowerFunction)
		{
			function.gameObject.SetActive(false);
		}
		tower.ShowOption(this);
	}

	public void Select(int id)
	{
		if (id == selected)
		{
			tower.OnMakeAction(id);
		}
		else
		{
			selected = id;
			tower.OnSelectOption(id);
		}
	}

	public void PlaceDesBoard()
	{
		actDes.transform.position = tower.transform.position + new Vector3(0, 2, 0);
	}
}
