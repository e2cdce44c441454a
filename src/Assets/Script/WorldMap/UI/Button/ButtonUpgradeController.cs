/*
 * Opens the upgrade popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap
{
    public class ButtonUpgradeController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

            UIManager.Instance.ShowUpgrade();
        }
    }
}
