using UnityEngine;

public class VideoAdsPopup : BasePopup
{
	public void OnClickOK()
	{
		Hide();
	}
}
