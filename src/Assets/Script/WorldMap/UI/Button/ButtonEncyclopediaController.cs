/*
 * Opens the encyclopedia popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap
{
    public class ButtonEncyclopediaController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

            UIManager.Instance.ShowEncyclopedia();
        }
    }
}
