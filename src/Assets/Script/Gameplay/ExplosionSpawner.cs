using UnityEngine;
using System.Collections.Generic;

namespace Unit.Explosion
{
	public class ExplosionSpawner : SingletonMonoBehaviour<ExplosionSpawner>
	{
		public List<BaseExplosion> explosions = new List<BaseExplosion>();

		public BaseExplosion GetExplosion(int id)
		{
			var ofId = explosions.FindAll(explosion => explosion.id == id);
			return ofId.Find(explosion => !explosion.gameObject.activeSelf) ?? ofId[0];
		}
	}
}
