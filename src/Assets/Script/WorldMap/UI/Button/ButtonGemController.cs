/*
 * Shows the player's gem count, refreshed every frame. A click opens the shop straight to its gem
 * section.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap
{
    public class ButtonGemController : BaseButton
    {
        public Text gem;

        public override void OnClick()
        {
            base.OnClick();

			UIManager.Instance.ShowShop ();
            UIManager.Instance.shop.OpenGemShop();
        }

        void Update()
        {
            gem.text = UserData.Instance.gem.ToString();
        }
    }
}
