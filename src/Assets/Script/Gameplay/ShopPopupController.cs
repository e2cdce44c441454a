using UnityEngine;

namespace Gameplay
{
	public class ShopPopupController : BasePopup
	{
		public GameObject itemShop;
		public GameObject gemShop;

		public void Show(bool gem)
		{
			Show();
			itemShop.SetActive(!gem);
			gemShop.SetActive(gem);
		}

		public void OpenGemShop()
		{
			itemShop.SetActive(false);
			gemShop.SetActive(true);
		}
	}
}
