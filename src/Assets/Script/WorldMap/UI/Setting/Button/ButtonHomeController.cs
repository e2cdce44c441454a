/*
 * Returns to the main menu scene when clicked. It plays a click sound and stops the background
 * music at once.
 */
using UnityEngine;

namespace WorldMap.Setting
{
    public class ButtonHomeController : BaseButton
    {
        public override void OnClick()
        {
            base.OnClick();

            WorldMapManager.Instance.LoadMainMenu();
			UISoundManager.Instance.PlaySFXUIClick ();
			ApplicationEvent.BackgroundMusic.Stop.Invoke();
        }
    }
}
