/*
 * Closes the package popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap.Package
{
    public class ButtonBackController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

            UIManager.Instance.HidePackage();
        }
    }
}
