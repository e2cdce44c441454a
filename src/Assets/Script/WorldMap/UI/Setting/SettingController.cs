/*
 * Settings popup that closes when the player releases a click outside its rectangle. Update tests
 * each mouse press and release against the panel's RectTransform. A release outside calls
 * UIManager.OnClickSettingButton, which toggles the popup off; a press outside does nothing.
 */
using UnityEngine;

namespace WorldMap
{
    public class SettingController : BasePopup
    {
        public virtual void Update()
        {
            UpdateHideIfClickedOutside();
        }

        private void UpdateHideIfClickedOutside()
        {
            if (Input.GetMouseButtonDown(0) && this.gameObject.activeSelf == true)
            {
                if (RectTransformUtility.RectangleContainsScreenPoint(this.gameObject.GetComponent<RectTransform>(), Input.mousePosition, Camera.main))
                {
                    return;
                }

                OnClickOutsideDown();
            }

            if (Input.GetMouseButtonUp(0) && this.gameObject.activeSelf == true)
            {
                if (RectTransformUtility.RectangleContainsScreenPoint(this.gameObject.GetComponent<RectTransform>(), Input.mousePosition, Camera.main))
                {
                    return;
                }

                OnClickOutsideUp();
            }
        }

        private void OnClickOutsideDown()
        {
        }

        private void OnClickOutsideUp()
        {
			UIManager.Instance.OnClickSettingButton ();
        }

		/// <summary>
		/// Hide clears isShow and deactivates the object, which also stops Update from running.
		/// </summary>
		public override void Hide ()
		{
			isShow = false;
			gameObject.SetActive (false);
		}
    }
}
