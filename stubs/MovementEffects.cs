// Stand-in for the More Effective Coroutines plug-in: a Timing object of its own runs IEnumerator<float> coroutines each frame; a yielded value is the time to go on at.
using System.Collections.Generic;
using UnityEngine;

namespace MovementEffects
{
	public enum Segment
	{
		Update,
		SlowUpdate,
	}

	public class Timing : MonoBehaviour
	{
		static Timing instance;
		List<IEnumerator<float>> routines = new();

		public static void RunCoroutine(IEnumerator<float> coroutine, Segment segment = Segment.Update)
		{
			if (!instance)
			{
				instance = new GameObject("Timing").AddComponent<Timing>();
			}
			if (coroutine.MoveNext())
			{
				instance.routines.Add(coroutine);
			}
		}

		public static float WaitForSeconds(float waitTime) => Time.time + waitTime;

		void Update()
		{
			foreach (var routine in routines.ToArray())
			{
				if (routine.Current <= Time.time && !routine.MoveNext())
				{
					routines.Remove(routine);
				}
			}
		}
	}
}
