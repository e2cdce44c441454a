/*
 * Decides at start whether the limited-offer button stays. A web lookup returns the player's
 * country as JSON; a request error or any country other than "US" hides the button. A US player
 * with more than three missions passed sees the offer popup once, tracked by a PlayerPrefs flag. A
 * click opens the offer popup.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap
{
    public class ButtonLimitedController : BaseButton
    {
        public GameObject button;

        IEnumerator Start()
        {
            WWW www = new WWW("http://www.freegeoip.net/json/");
            yield return www;

            if (www.error != null)
            {
                button.SetActive(false);
            }
            else 
            {
                Country country = JsonUtility.FromJson<Country>(www.text);
                if (country.country_code == "US")
                {
                    if (UserData.Instance.GetMissionPassed() > 3 && PlayerPrefs.GetInt("usa_indep", 0) == 0)
                    {
                        UIManager.Instance.ShowLimited();
                        PlayerPrefs.SetInt("usa_indep", 1);
                    }
                }
                else
                {
                    button.SetActive (false);
                }
            }
        }

        public override void OnClick()
        {
            base.OnClick();

            UIManager.Instance.ShowLimited();
        }
    }

    public class Country
    {
        /// <summary>
        /// Defaults to empty, so a reply without this field compares unequal to "US" and the button
        /// is hidden.
        /// </summary>
        public string country_code = string.Empty;
    }
}
