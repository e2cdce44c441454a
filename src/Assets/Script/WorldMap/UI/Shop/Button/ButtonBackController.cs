/*
 * Closes the shop popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap.Shop
{
    public class ButtonBackController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

			UIManager.Instance.HideShop ();
        }
    }
}
