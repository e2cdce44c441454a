/*
 * Applies the player's bought upgrades to the shared UnitParameterManager. Start walks upgrade
 * groups 0 to 3, reads each group's level from UserData and passes every upgrade below that level
 * to HandleUpgrade. The readUpgradeData flag keeps a later Start from adding the same bonuses
 * again.
 */
using UnityEngine;
using Parameter;

public class ReadUpgrade : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		if (!SingletonMonoBehaviour<UnitParameterManager>.Instance.readUpgradeData)
		{
		    for (int i = 0; i < 4; i++)
			{
				var levelOfUpgrade = UserData.Instance.GetLevelOfUpgrade(i);
				// Level 2 applies upgrades 0 and 1 of that group; level 0 applies none.
				for (int j = 0; j < levelOfUpgrade; j++)
				{
					HandleUpgrade (UpgradeParameter.Instance.GetUpgrade (i, j));
				}
			}
			SingletonMonoBehaviour<UnitParameterManager>.Instance.readUpgradeData = true;
		    
		}
	}

	void HandleUpgrade (Upgrade upgrade)
	{
	    if (upgrade.id > 3)
	    {
	        return;
	    }

		// The param string picks the stat to raise. Any other string falls to default and changes
		// nothing.
		switch (upgrade.param)
		{
			case "damage":
				SingletonMonoBehaviour<UnitParameterManager>.Instance.IncreaseDamage (upgrade.id, upgrade.percent);
				break;
			case "range":
				SingletonMonoBehaviour<UnitParameterManager>.Instance.IncreaseRange (upgrade.id, upgrade.percent);
				break;
			case "stun_time":
				SingletonMonoBehaviour<UnitParameterManager>.Instance.IncreaseStunTime (upgrade.id, upgrade.percent);
				break;
			case "speed":
				SingletonMonoBehaviour<UnitParameterManager>.Instance.IncreaseAttackSpeed (upgrade.id, upgrade.percent);
				break;
			case "aoe":
				SingletonMonoBehaviour<UnitParameterManager>.Instance.IncreaseAOE (upgrade.id, upgrade.percent);
				break;
			default :
				break;
		}
	}
}
