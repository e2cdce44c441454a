using UnityEngine;

namespace Unit.Enemy
{
	public class EnemyController : MonoBehaviour
	{
		public enum AnimationState
		{
			Run,
			Die,
		}

		public float hp;
		public Transform effectPoint;
		public AnimationState animationState;

		public void TakeDamage(float damage)
		{
			hp -= damage;
			if (hp <= 0)
			{
				animationState = AnimationState.Die;
				gameObject.SetActive(false);
			}
		}
	}
}
