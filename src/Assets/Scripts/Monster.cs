/*
 * Drives a monster that moves forward along its local up each frame and turns toward the hero's
 * model. init must run before Update, since it sets the speeds, the target and the MonsterModel.
 * That model sits on this same GameObject, so turning it also turns the direction move translates
 * along.
 */
using UnityEngine;

[System.Serializable]
public class Monster : UnityEngine.MonoBehaviour {
    public MonsterModel model;
    public Character hero;
    public float moveSpeed;
    public float turnSpeed;
    public Monster() {
    }
    public virtual void init(Character target) {
        hero = target;
        model = (MonsterModel)((UnityEngine.Component)this).gameObject.AddComponent("MonsterModel");
        moveSpeed = (float)1;
        turnSpeed = (float)80;
    }
    public virtual void move() => move((float)1);
    public virtual void move(float multiplier) => ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * moveSpeed * multiplier);
    public virtual void moveLeft() => moveLeft((float)1);
    public virtual void moveLeft(float multiplier) => ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.left * UnityEngine.Time.deltaTime * moveSpeed * multiplier);
    public virtual void moveRight() => moveRight((float)1);
    public virtual void moveRight(float multiplier) => ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * moveSpeed * multiplier);
    public virtual void turnRight(float multiplier) => ((UnityEngine.Component)model).transform.eulerAngles = ((UnityEngine.Component)model).transform.eulerAngles + new UnityEngine.Vector3((float)0, (float)0, UnityEngine.Time.deltaTime * turnSpeed * multiplier * -1);
    public virtual void turnRight() => turnRight((float)1);
    public virtual void turnLeft(float multiplier) => ((UnityEngine.Component)model).transform.eulerAngles = ((UnityEngine.Component)model).transform.eulerAngles + new UnityEngine.Vector3((float)0, (float)0, UnityEngine.Time.deltaTime * turnSpeed * multiplier * 1);
    public virtual void turnLeft() => turnLeft((float)1);
    public virtual void turnToHero(float multiplier) {
        UnityEngine.Vector3 offset = ((UnityEngine.Component)model).transform.position - ((UnityEngine.Component)hero.model).transform.position;
        // offset points from hero to monster; Atan2 minus 90 converts it to the z angle whose
        // local up points the same way, i.e. away from the hero, wrapped into [0, 360).
        float angleToHero = UnityEngine.Mathf.Atan2(offset.y, offset.x) * UnityEngine.Mathf.Rad2Deg - 90;
        if (!(angleToHero >= 0)) angleToHero += 360;
        UnityEngine.MonoBehaviour.print("AnglestoHero: " + angleToHero + ", Z: " + ((UnityEngine.Component)model).transform.eulerAngles.z);
        float direction = -1;
        // Steering pushes z away from that angle toward the heading 180 degrees opposite, which
        // faces the hero. Example: monster (4,3), hero (0,0) gives 306.87; with z = 0, (0 + 53.13)
        // % 360 < 180, so direction is +1 and z grows toward 126.87, where up is (-0.8, -0.6).
        if (!((((UnityEngine.Component)model).transform.eulerAngles.z + (360 - angleToHero)) % 360 >= 180)) direction = 1;
        ((UnityEngine.Component)model).transform.eulerAngles = ((UnityEngine.Component)model).transform.eulerAngles + new UnityEngine.Vector3((float)0, (float)0, UnityEngine.Time.deltaTime * turnSpeed * direction * multiplier);
    }
    public virtual void turnToHero() => turnToHero((float)1);
    public virtual void Update() {
        move();
        turnToHero();
    }
}
