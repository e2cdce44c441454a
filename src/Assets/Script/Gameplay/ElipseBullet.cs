using UnityEngine;
using Unit.Enemy;

public class ElipseBullet : MonoBehaviour
{
	public float damage;
	public float width;
	public float height;

	public void Init()
	{
		foreach (var enemy in FindObjectsOfType<EnemyController>())
		{
			var d = enemy.transform.position - transform.position;
			if (d.x * d.x / (width * width) + d.y * d.y / (height * height) <= 0.25f)
			{
				enemy.TakeDamage(damage);
			}
		}
	}
}
