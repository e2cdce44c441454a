/*
 * Restarts its DOTween path from the start, without the tween delay, each time it is enabled.
 * OnComplete clears the trail's points.
 */
using UnityEngine;
using DG.Tweening;

public class Director : MonoBehaviour {
	public TrailRenderer t;
	public DOTweenPath myPath;
    // Use this for initialization
    void Start () {
        t.sortingLayerName = "tower n enemy";
	}
	
	public void OnComplete () {
        t.Clear();
	}

    void OnEnable()
    {
        myPath.DORestart(false);
    }
}
