/*
 * Holds the world map's popups and opens or closes each one with its matching sound. It uses the
 * base class's ShowPopup, HidePopup and TogglePopup for all of them except the shop, which has its
 * own Show and Hide. Every frame it also maps the Escape key to closing one open popup, or to
 * leaving for the main menu when none is open.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap
{
	public class UIManager : UIManagerSingleton <UIManager>
	{
		public SettingController setting;
        public EncyclopediaController encyclopedia;
		public Gameplay.ShopPopupController shop;
        public UpgradeController upgrade;
        public PackageController package;
        public ThankPopup thank;
        public VideoAdsPopup video;
        public ComingSoonPopup comingsoon;
        public LimitedOfferController limited;

        public void OnClickSettingButton()
		{
			// Toggling lets the same call both open and close settings; SettingController calls it
			// to close itself.
			TogglePopup (setting);
			UISoundManager.Instance.PlaySFXUIClick ();
		}

        public void ShowEncyclopedia()
        {
            ShowPopup (encyclopedia);
			UISoundManager.Instance.PlaySFXUIPopupOpen ();
        }

        public void HideEncycopedia()
        {
            HidePopup(encyclopedia);
			UISoundManager.Instance.PlaySFXUIPopupClose ();
        }

        public void ShowShop()
        {
			shop.Show (false);
			UISoundManager.Instance.PlaySFXUIPopupOpen ();
        }

        public void HideShop()
        {
			shop.Hide ();
			UISoundManager.Instance.PlaySFXUIPopupClose ();
        }

		public void ShowUpgrade()
		{
			ShowPopup (upgrade);
			UISoundManager.Instance.PlaySFXUIPopupOpen ();
		}

		public void HideUpgrade()
		{
			HidePopup (upgrade);
			UISoundManager.Instance.PlaySFXUIPopupClose ();
		}

        public void ShowPackage()
        {
            ShowPopup(package);
            UISoundManager.Instance.PlaySFXUIPopupOpen();
        }

        public void HidePackage()
        {
            HidePopup(package);
            UISoundManager.Instance.PlaySFXUIPopupClose();
        }

        public void ShowLimited()
        {
            ShowPopup(limited);
            UISoundManager.Instance.PlaySFXUIPopupOpen();
        }

        public void HideLimited()
        {
            HidePopup(limited);
            UISoundManager.Instance.PlaySFXUIPopupClose();
        }

        public void ShowThank()
        {
            ShowPopup(thank);
            UISoundManager.Instance.PlaySFXUIPopupOpen();
        }

        public void HideThank()
        {
            // Closing the thank popup, by OK or by Escape, grants 1000 gems. It also clears
            // NeedShowThank, so WorldMapManager does not show the popup on the next world map
            // start.
            UserData.Instance.Gem += 1000;
            Config.Instance.NeedShowThank = false;
            UISoundManager.Instance.PlaySFXUIConfirm();
            HidePopup(thank);
        }

		void Update()
		{
            UpdateBackKey ();
		}	
		
		private void UpdateBackKey()
		{
			// Each Escape release closes one popup, checked in this order: settings, encyclopedia,
			// shop, upgrade, package, limited offer, thank, video, coming soon.
			if (Input.GetKeyUp (KeyCode.Escape))
			{
				if (setting.IsShow)
				{
                    OnClickSettingButton();
				}
                else if (encyclopedia.IsShow)
                {
                    HideEncycopedia();
                }
				else if (shop.IsShow)
				{
                    // The video is checked inside the shop branch. One press closes the video over
                    // the shop, and a second press closes the shop.
                    if (video.IsShow)
                    {
                        video.OnClickOK();
                    }
                    else
                    {
                        HideShop();
                    }
				}
                else if(upgrade.IsShow)
                {
                    HideUpgrade();
                }
                else if (package.IsShow)
                {
                    HidePackage();
                }
                else if (limited.IsShow)
                {
                    HideLimited();
                }
                else if (thank.IsShow)
                {
                    HideThank();
                }
                else if (video.IsShow)
                {
                    video.OnClickOK();
                }
                else if (comingsoon.IsShow)
                {
                    comingsoon.OnClickOK();
                }
                else
                {
                    // With no popup open, Escape leaves for the main menu.
                    WorldMapManager.Instance.LoadMainMenu();
                }
			}
		}
	}
}
