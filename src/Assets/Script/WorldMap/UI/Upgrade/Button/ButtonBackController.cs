/*
 * Closes the upgrade popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap.Upgrade
{
    public class ButtonBackController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

			UIManager.Instance.HideUpgrade ();
        }
    }
}
