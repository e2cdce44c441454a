/*
 * Sets up one world map mission button from its saved MissionState. A click starts that mission,
 * or for ids of 15 and up raises the coming-soon popup event instead.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace WorldMap
{
	public class ButtonMissionController : BaseButton
	{
		public Sprite[] spriteStar = new Sprite[4];
		public Image star;
		public Image victory;
		public GameObject boss;
		public int missionId;

		public void Init (MissionState state)
		{
			// States below Unlock make the button unclickable and hide its star.
			if (state < MissionState.Unlock)
			{
				gameObject.GetComponent <Button> ().interactable = false;
				star.enabled = false;
			}
			else if (state == MissionState.Unlock)
			{
				star.sprite = spriteStar [0];
				if (boss != null)
				{
					boss.SetActive (false);
				}
			}
			else
			{
				// States beyond Unlock index spriteStar by their enum value. The victory image
				// shows only on buttons that have no boss object.
				star.sprite = spriteStar [(int)state];

				if (boss == null)
				{
					victory.enabled = true;
				}
			}
		}

		public override void OnClick ()
		{
			base.OnClick ();
			UISoundManager.Instance.PlaySFXUIConfirm ();

            if (missionId < 15)
            {
			    WorldMapManager.Instance.LoadGameplay (missionId);
            }
            else
            {
                ApplicationEvent.Popup.ShowComingSoon.Invoke();
                UISoundManager.Instance.PlaySFXUIPopupOpen();
            }
        }
	}
}
