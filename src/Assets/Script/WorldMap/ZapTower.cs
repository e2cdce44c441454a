/*
 * Runs a tower that holds a continuous lightning beam on its target and deals damage every frame
 * while the beam is active. The attacking flag is set only by OnAttack and cleared only by
 * StopAttack. Until it is set, Attack plays the attack animation, lays out the beam and repeats
 * SetTempPoint every lightingSpeed seconds to re-jitter the line. Update keeps the beam's end and
 * explode2 on the moving target.
 */
using UnityEngine;
public class ZapTower : LightingTower
{
    public GameObject explode1;
    public GameObject explode2;

    public int numOfVertex;
    public float lightingSpeed;


    void Start()
    {
        myLighting.sortingLayerName = "bullet";
        myLighting.SetVertexCount(numOfVertex);
        myLighting.enabled = false;
    }

    void OnAttack()
    {
        if (currentTarget)
        {
            myLighting.enabled = true;
            attacking = true;
            explode1.SetActive(true);

            explode2.transform.position = currentTarget.effectPoint.position;
            explode2.SetActive(true);

            audioSource.Play();
        }
    }


    void StopAttack()
    {
        attacking = false;
        myLighting.enabled = false;

        explode1.SetActive(false);
        explode2.SetActive(false);


    }

    void Update()
    {
        if (canAttack && !isDisable)
        {
			if (!currentTarget || currentTarget.animationState == Unit.Enemy.EnemyController.AnimationState.Die || !currentTarget.isActiveAndEnabled)
			{
				FindTarget();
			}				
			if (currentTarget)
			{
				Attack();
				if (attacking)
				{
					myLighting.SetPosition(numOfVertex-1, currentTarget.effectPoint.position);				
					explode2.transform.position = currentTarget.effectPoint.position;			
				}				
			}
			if (attacking && !currentTarget)
			{
				// Losing the target cancels every pending Invoke on this tower, including the
				// SetTempPoint repeat, and plays the stop animation.
				CancelInvoke();
				myAnimator.Play("stop");
			}
        }        
    }

    public override void Attack()
    {
        if(!attacking)
        {
            myAnimator.Play("attack");
            myLighting.SetPosition(0,firePoint.position);
            SetTempPoint();
            myLighting.SetPosition(numOfVertex-1, currentTarget.effectPoint.position);
            InvokeRepeating("SetTempPoint",lightingSpeed, lightingSpeed);
        }
        else
        {
            // Damage is counted per second: damage 20 at 60 frames a second gives about 0.33 per
            // frame.
            currentTarget.TakeDamage(damage*Time.deltaTime);
        }
    }
    void SetTempPoint()
    {
		if (currentTarget)
		{
			var dis = currentTarget.effectPoint.position-firePoint.position;
			var unit = dis.magnitude / (numOfVertex-1);

			for (int i = 1; i < numOfVertex-1; i++)
			{

				var temp = dis.normalized *i*unit;
				// This is the same jitter as the thunder bolt: the angle limit shrinks by 4
				// degrees per vertex, starting from 26 at the first.
				temp = Quaternion.AngleAxis(Random.Range(-(30-i*4),30-i*4), Vector3.back)*temp;

				myLighting.SetPosition(i, firePoint.position + temp);
			}			
		}
    }
}
