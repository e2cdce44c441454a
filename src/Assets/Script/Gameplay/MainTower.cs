using UnityEngine;
using Unit.Enemy;

public class MainTower : MonoBehaviour
{
	public float damage;
	public float range;
	public float reloadTime;
	public Sprite[] optionSprite;
	public Sprite[] activeOptionSprite;

	protected EnemyController currentTarget;
	protected bool canAttack;
	protected bool isDisable;
	protected bool isReady;

	void Awake()
	{
		Init();
	}

	public virtual void Init()
	{
		isReady = true;
		canAttack = true;
	}

	protected void FindTarget()
	{
		currentTarget = null;
		foreach (var enemy in FindObjectsOfType<EnemyController>())
		{
			var distance = Vector3.Distance(enemy.transform.position, transform.position);
			if (distance <= range && (!currentTarget || distance < Vector3.Distance(currentTarget.transform.position, transform.position)))
			{
				currentTarget = enemy;
			}
		}
	}

	void ReadyToAttack()
	{
		isReady = true;
	}

	public virtual void Attack()
	{
	}

	public virtual void ShowOption(TowerOption t)
	{
		CameraController.Instance.cameraState = CameraController.CAMERA_STATE.LOCK;
	}

	public virtual void OnSelectOption(int id)
	{
	}

	public virtual void OnMakeAction(int id)
	{
	}

	void OnMouseUpAsButton()
	{
		TowerOption.instance.Show(this);
	}
}
