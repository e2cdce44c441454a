using System.Collections.Generic;
using UnityEngine;

public enum MissionState
{
	Lock = -1,
	Unlock,
	OneStar,
	TwoStar,
	ThreeStar,
}

public class UserData
{
	public int gem = PlayerPrefs.GetInt("gem", 0);
	public UserDataMission UserDataMission = new UserDataMission();

	public static UserData Instance
	{
		get { return new UserData(); }
	}

	public int Gem
	{
		get { return gem; }
		set
		{
			gem = value;
			PlayerPrefs.SetInt("gem", value);
		}
	}

	public bool IsNoAds
	{
		get { return PlayerPrefs.GetInt("noads", 0) == 1; }
	}

	public int GetMissionPassed()
	{
		return UserDataMission.Data.FindAll(state => state > MissionState.Unlock).Count;
	}

	public int GetLevelOfUpgrade(int id)
	{
		return PlayerPrefs.GetInt("upgrade_" + id, 0);
	}
}

public class UserDataMission
{
	public List<MissionState> Data
	{
		get
		{
			var data = new List<MissionState>();
			for (int i = 0; i < 20; i++)
			{
				data.Add((MissionState)PlayerPrefs.GetInt("mission_" + i, i == 0 ? 0 : -1));
			}
			return data;
		}
	}
}
