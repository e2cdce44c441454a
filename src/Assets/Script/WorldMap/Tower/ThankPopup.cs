/*
 * Thank-you popup whose OK hands closing, and the gem reward, to UIManager.HideThank.
 */
using UnityEngine;

namespace WorldMap
{
	public class ThankPopup : BasePopup
	{
		public int gem;

		public void OnOK ()
		{
            UIManager.Instance.HideThank();
		}	
	}
}
