// Stand-in for DOTween's DOTweenPath component: DORestart moves its object along the waypoints, straight between them, in duration seconds, then invokes onComplete.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace DG.Tweening
{
	public class DOTweenPath : MonoBehaviour
	{
		public List<Vector3> waypoints = new();
		public float duration;
		public UnityEvent onComplete = new();
		float startTime = -1;

		public void DORestart(bool includeDelay) => startTime = Time.time;

		void Update()
		{
			if (startTime < 0)
			{
				return;
			}
			var legs = waypoints.Count - 1;
			var t = (Time.time - startTime) / duration * legs;
			var i = (int)t;
			if (i >= legs)
			{
				transform.position = waypoints[legs];
				startTime = -1;
				onComplete.Invoke();
				return;
			}
			transform.position = waypoints[i] + (waypoints[i + 1] - waypoints[i]) * (t - i);
		}
	}
}
