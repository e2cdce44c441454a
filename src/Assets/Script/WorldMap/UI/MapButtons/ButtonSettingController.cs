/*
 * Toggles the settings popup through UIManager when clicked, after base handling.
 */
using UnityEngine;

namespace WorldMap
{
    public class ButtonSettingController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

			UIManager.Instance.OnClickSettingButton ();
        }
    }
}
