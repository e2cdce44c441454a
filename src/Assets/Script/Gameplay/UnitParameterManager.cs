using UnityEngine;

public class UnitParameterManager : SingletonMonoBehaviour<UnitParameterManager>
{
	public bool readUpgradeData;
	public float[] damage = new float[4];
	public float[] range = new float[4];
	public float[] stunTime = new float[4];
	public float[] attackSpeed = new float[4];
	public float[] aoe = new float[4];

	public void IncreaseDamage(int id, float percent)
	{
		damage[id] += percent;
	}

	public void IncreaseRange(int id, float percent)
	{
		range[id] += percent;
	}

	public void IncreaseStunTime(int id, float percent)
	{
		stunTime[id] += percent;
	}

	public void IncreaseAttackSpeed(int id, float percent)
	{
		attackSpeed[id] += percent;
	}

	public void IncreaseAOE(int id, float percent)
	{
		aoe[id] += percent;
	}
}
