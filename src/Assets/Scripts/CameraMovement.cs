/*
 * Turns W/A/S/D, Q/E and space key events into movement flags, keeps a copy on this object and
 * pushes the same values to the character's CharacterModel, then applies the same motion to this
 * object each frame. Because both run the same rotate and translate rules at the same speeds, this
 * object follows the character and turns with it. Start needs GameManager.character to be set
 * already, so GameManager.Start must have created the character first.
 */
using UnityEngine;

[System.Serializable]
public class CameraMovement : UnityEngine.MonoBehaviour {
    public object target;
    public GameManager Manager;
    public bool started;
    public CharacterModel character;
    public bool moveN;
    public bool moveW;
    public bool moveS;
    public bool moveE;
    public bool rotateL;
    public bool rotateR;
    public int speed;
    public CameraMovement() {
    }
    public virtual void Start() {
        ((UnityEngine.Component)this).transform.position = new UnityEngine.Vector3((float)0, (float)0, (float)(-10));
        // Reads GameManager from the parent, so this object must be placed under the GameManager's
        // GameObject.
        Manager = (GameManager)((UnityEngine.Component)this).gameObject.transform.parent.GetComponent(typeof(GameManager));
        character = Manager.character.model;
        speed = 1;
    }
    /// <summary>
    /// For each key, key-up is checked before key-down, so if both happen in the same frame the
    /// flag ends true.
    /// </summary>
    public virtual void Update() {
        if (UnityEngine.Input.GetKeyUp("w")) {
            moveN = false;
            character.moveN = false;
        }
        if (UnityEngine.Input.GetKeyDown("w")) {
            moveN = true;
            character.moveN = true;
        }
        if (UnityEngine.Input.GetKeyUp("a")) {
            moveW = false;
            character.moveW = false;
        }
        if (UnityEngine.Input.GetKeyDown("a")) {
            moveW = true;
            character.moveW = true;
        }
        if (UnityEngine.Input.GetKeyUp("s")) {
            moveS = false;
            character.moveS = false;
        }
        if (UnityEngine.Input.GetKeyDown("s")) {
            moveS = true;
            character.moveS = true;
        }
        if (UnityEngine.Input.GetKeyUp("d")) {
            moveE = false;
            character.moveE = false;
        }
        if (UnityEngine.Input.GetKeyDown("d")) {
            moveE = true;
            character.moveE = true;
        }
        // E drives rotateL and Q drives rotateR; each is ignored while the other rotation is on,
        // so at most one is ever set.
        if (UnityEngine.Input.GetKeyUp("e") && !rotateR) {
            rotateL = false;
            character.rotateL = false;
        }
        if (UnityEngine.Input.GetKeyDown("e") && !rotateR) {
            rotateL = true;
            character.rotateL = true;
        }
        if (UnityEngine.Input.GetKeyUp("q") && !rotateL) {
            rotateR = false;
            character.rotateR = false;
        }
        if (UnityEngine.Input.GetKeyDown("q") && !rotateL) {
            rotateR = true;
            character.rotateR = true;
        }
        // Space raises both speeds to 5 while held, and releasing it restores 1.
        if (UnityEngine.Input.GetKeyDown("space")) {
            speed = 5;
            character.speed = 5;
        }
        if (UnityEngine.Input.GetKeyUp("space")) {
            speed = 1;
            character.speed = 1;
        }
        // Rotation is 80 degrees per second times speed, e.g. 400 degrees per second with space,
        // or 8 degrees in a 0.02 s frame; translation is speed units per second along this
        // object's rotated local axes.
        if (rotateR) ((UnityEngine.Component)this).gameObject.transform.Rotate(new UnityEngine.Vector3((float)0, (float)0, UnityEngine.Time.deltaTime * 80 * speed));
        if (rotateL) ((UnityEngine.Component)this).gameObject.transform.Rotate(new UnityEngine.Vector3((float)0, (float)0, -UnityEngine.Time.deltaTime * 80 * speed));
        if (moveN) ((UnityEngine.Component)this).gameObject.transform.Translate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * (float)speed);
        if (moveE) ((UnityEngine.Component)this).gameObject.transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * (float)speed);
        if (moveS) ((UnityEngine.Component)this).gameObject.transform.Translate(UnityEngine.Vector3.down * UnityEngine.Time.deltaTime * (float)speed);
        if (moveW) ((UnityEngine.Component)this).gameObject.transform.Translate(UnityEngine.Vector3.left * UnityEngine.Time.deltaTime * (float)speed);
    }
}
