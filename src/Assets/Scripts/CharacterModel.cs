/*
 * Moves and turns the character from the flags and speed that CameraMovement writes on key events,
 * at the same rates the camera uses, so the two stay in step.
 */
using UnityEngine;

[System.Serializable]
public class CharacterModel : UnityEngine.MonoBehaviour {
    public bool moveN;
    public bool moveW;
    public bool moveS;
    public bool moveE;
    public bool rotateL;
    public bool rotateR;
    public int speed;
    public CharacterModel() {
    }
    /// <summary>
    /// Speed stays 1 until space is pressed.
    /// </summary>
    public virtual void Start() => speed = 1;
    /// <summary>
    /// Same rules as CameraMovement.Update: 80 times speed degrees per second, and speed units per
    /// second along local axes.
    /// </summary>
    public virtual void Update() {
        if (rotateR) ((UnityEngine.Component)this).transform.Rotate(new UnityEngine.Vector3((float)0, (float)0, UnityEngine.Time.deltaTime * 80 * speed));
        if (rotateL) ((UnityEngine.Component)this).transform.Rotate(new UnityEngine.Vector3((float)0, (float)0, -UnityEngine.Time.deltaTime * 80 * speed));
        if (moveN) ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * (float)speed);
        if (moveE) ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * (float)speed);
        if (moveS) ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.down * UnityEngine.Time.deltaTime * (float)speed);
        if (moveW) ((UnityEngine.Component)this).transform.Translate(UnityEngine.Vector3.left * UnityEngine.Time.deltaTime * (float)speed);
    }
    /// <summary>
    /// Turns by amount degrees about z in one step, not scaled by frame time.
    /// </summary>
    public virtual void rotate(float amount) => ((UnityEngine.Component)this).gameObject.transform.Rotate(new UnityEngine.Vector3((float)0, (float)0, amount));
}
