using UnityEngine;

public class LightingTower : MainTower
{
	public LineRenderer myLighting;
	public Transform firePoint;
	public Animator myAnimator;
	public AudioSource audioSource;

	protected bool attacking;
}
