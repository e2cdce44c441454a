using UnityEngine;

public class TowerPlaceController : MonoBehaviour
{
	public GameObject range;

	public void DeactiveRange()
	{
		range.SetActive(false);
	}
}
