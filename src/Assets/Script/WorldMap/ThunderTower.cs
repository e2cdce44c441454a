/*
 * Runs a tower that strikes its target with a lightning line drawn from one of three fire points,
 * plus a skill that fires myBullet on a cooldown. Update retargets and calls Attack whenever the
 * reload flag allows. While autoCast is on, it also uses the skill each time the cooldown ends.
 * Attack picks a fire point and starts CreateLighting, which grows the bolt, spawns an explosion
 * and deals the damage at its end. Option slot 5 shows and flips autoCast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThunderTower : MainTower
{
	public Transform[] firePoints;
    public int numOfStep;

    public float skillDamage;
    public float skillCooldown;

    bool autoCast;
    bool canUseSkill;

    public LineRenderer myLighting;
    public Unit.Explosion.BaseExplosion myExplode;
    protected bool attacking;

    public ElipseBullet myBullet;


    void Start()
    {
        myLighting.sortingLayerName = "bullet";
    }

    public override void Attack()
    {
        var index = 0;
        var direction = currentTarget.transform.position - transform.position;
        var angle = Mathf.Atan2(direction.y, direction.x)*Mathf.Rad2Deg;

        // Picks the fire point from the target's angle in degrees from the x axis. A target to the
        // right (0°) gets index 1, straight up (90°) gets 2, and left (180°) or down-left (-135°)
        // gets 0.
        if(angle<-90)
            index = 0;
        else if(angle<30)
        {
            index = 1;
        }
        else if(angle<150)
            index = 2;
        else index=0;

        MovementEffects.Timing.RunCoroutine(CreateLighting(currentTarget,index));
    }

    void Update()
    {
        if (canAttack && !isDisable)
        {
			if (!currentTarget || currentTarget.animationState==Unit.Enemy.EnemyController.AnimationState.Die || !currentTarget.isActiveAndEnabled)
			{
				FindTarget();
			}				
			if (isReady && currentTarget)
			{
				Attack();
		        isReady = false;
		        // Invoke calls ReadyToAttack after reloadTime seconds; no new Attack starts until
		        // isReady is set again.
		        Invoke("ReadyToAttack", reloadTime);
			}

            if (autoCast && canUseSkill && currentTarget)
            {
                UseSkill();
            }
        }        
    }

    void UseSkill()
    {
        // The skill replaces the damage that Init copied into myBullet.
        myBullet.damage = skillDamage;
        myBullet.Init();
        canUseSkill = false;
        Invoke("ReadyToUseSkill", skillCooldown);
    }
    void ReadyToUseSkill()
    {
        canUseSkill = true;
    }


    IEnumerator<float> CreateLighting(Unit.Enemy.EnemyController enemy, int i)
    {
        myLighting.enabled = true;

        myLighting.SetVertexCount(2);
        myLighting.SetPosition(0,firePoints[i].position);

        firePoints[i].gameObject.SetActive(true);

        var dis = enemy.effectPoint.position-firePoints[i].position;
        // unit is the spacing of the numOfStep vertices along the line. With a 4-unit gap and
        // numOfStep 5, unit is 1 and the inner vertices sit 1, 2 and 3 units out.
        var unit = dis.magnitude / (numOfStep-1);

        for (int j = 1; j < numOfStep-1; j++)
        {
            var temp = dis.normalized *j*unit;
            // Each inner vertex turns by a random whole-degree angle whose limit shrinks by 4 per
            // step: 26 at j=1, 22 at j=2. This makes the bolt wander most near the tower.
            temp = Quaternion.AngleAxis(Random.Range(-(30-j*4),30-j*4), Vector3.back)*temp;

            myLighting.SetVertexCount(j+1);
            myLighting.SetPosition(j, firePoints[i].position + temp);

            // One vertex is added every 0.02 seconds, so the bolt grows toward the target before
            // it hits.
            yield return MovementEffects.Timing.WaitForSeconds(.02f);
        }

        myLighting.SetVertexCount(numOfStep);
        myLighting.SetPosition(numOfStep-1, enemy.effectPoint.position);

        var ex = Unit.Explosion.ExplosionSpawner.Instance.GetExplosion(myExplode.id);

        ex.transform.position = enemy.effectPoint.position;
        ex.Init(0,1);
        ex.gameObject.SetActive(true);

        ex.myAnimator.Play("explosion");

        // Damage lands only after the bolt reaches its last vertex on the enemy.
        enemy.TakeDamage(damage);

        yield return MovementEffects.Timing.WaitForSeconds(.01f);
        myLighting.enabled = false;
        firePoints[i].gameObject.SetActive(false);

    }

    public override void Init()
    {
        base.Init();

        autoCast = true;
        canUseSkill = true;

        myBullet.damage = damage;

        // Hides the first three fire points; CreateLighting shows one only while its bolt is
        // drawn.
        for (int i = 0; i < 3; i++)
        {
            firePoints[i].gameObject.SetActive(false);
        }
    }

    public override void ShowOption(TowerOption t)
    {
        base.ShowOption(t);
        t.actDes.ShowTitle("Select a mode to control this tower");

        // With autoCast on, slot 5 shows optionSprite[0]; with it off, activeOptionSprite[0].
        if (autoCast)
        {
            t.mainTowerFunction [5].OriginImage = optionSprite [0];
            t.mainTowerFunction [5].icon.sprite = optionSprite [0];
        }
        else
        {
            t.mainTowerFunction [5].OriginImage = activeOptionSprite [0];
            t.mainTowerFunction [5].icon.sprite = activeOptionSprite [0];
        }

        t.mainTowerFunction[5].gameObject.SetActive(true);
    }

    public override void OnSelectOption(int id)
    {
        var t = TowerOption.instance;
        // The text describes what the next press will do: stop auto-discharge when it is on, start
        // it when it is off.
        if (autoCast)
        {
            
            t.actDes.ShowTower(this);
            t.actDes.ChangeTitle("Deactive auto-discharging");
            t.actDes.ChangeBody("Stop this tower from auto-discharging. By doing this, you can store the power to use on emergency situation.");

            t.actDes.towerStat.SetActive(false);
        }
        else
        {            
            t.actDes.ShowTower(this);
            t.actDes.ChangeTitle("Active auto-discharging");
            t.actDes.ChangeBody("The tower will discharge its power every "+skillCooldown+" seconds.");

            t.actDes.towerStat.SetActive(false);
        }

        t.PlaceDesBoard();
    }

    public override void OnMakeAction(int id)
    {
        // Each confirm flips autoCast. The rest closes the option UI and returns the camera to
        // free mode.
        autoCast = !autoCast;

        CameraController.Instance.cameraState = CameraController.CAMERA_STATE.FREE;
        TowerOption.instance.actDes.Hide();
        TowerOption.instance.tpc.DeactiveRange();

        TowerOption.instance.gameObject.SetActive(false);
    }
}
