/*
 * Fills the world map's mission buttons from saved states, giving button i the state at index i.
 * It also moves the flag onto the unlocked mission.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace WorldMap
{
	public class Mission : MonoBehaviour
	{
		public GameObject flag;
		public List <MissionState> listMissionState = new List<MissionState> ();
		public List <ButtonMissionController> listMissionButton = new List<ButtonMissionController> ();

		void Start ()
		{
			listMissionState = UserData.Instance.UserDataMission.Data;
			for (int i = 0; i < listMissionButton.Count; i++)
			{
				listMissionButton [i].Init (listMissionState [i]);
				if (listMissionState [i] == MissionState.Unlock)
				{
					// If several states are Unlock, the flag ends on the last one.
					flag.transform.position = listMissionButton [i].transform.position;
					flag.SetActive (true);
				}
                if (i < 15)
                {
                    // Buttons from index 15 on get no lock-out listener. This is the same 15 limit
                    // that ButtonMissionController applies to missionId.
                    listMissionButton[i].GetComponent<Button>().onClick.AddListener(OnClickButtonMission);
                }
			}
		}

        public void OnClickButtonMission()
        {
            for (int i = 0; i < listMissionButton.Count; i++)
            {
                // One mission click disables every mission button.
                listMissionButton[i].GetComponent<Button>().interactable = false;
            }
        }
		
	}
}
