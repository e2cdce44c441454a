using UnityEngine;

namespace Unit.Explosion
{
	public class BaseExplosion : MonoBehaviour
	{
		public int id;
		public Animator myAnimator;
		public float damage;
		public float scale;

		public void Init(float damage, float scale)
		{
			this.damage = damage;
			this.scale = scale;
		}
	}
}
