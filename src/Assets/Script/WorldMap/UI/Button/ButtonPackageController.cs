/*
 * Opens the package popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap
{
    public class ButtonPackageController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

            UIManager.Instance.ShowPackage();
        }
    }
}
