using UnityEngine;
using UnityEngine.UI;

public class TowerFunction : BaseButton
{
	public int id;
	public Image icon;
	public Sprite OriginImage;

	public override void OnClick()
	{
		base.OnClick();

		TowerOption.instance.Select(id);
	}
}
