/*
 * Opens the shop popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap
{
    public class ButtonShopController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

			UIManager.Instance.ShowShop ();
        }
    }
}
