/*
 * Empty behaviour added by Monster.init; Monster turns it through its transform.
 */
using UnityEngine;

[System.Serializable]
public class MonsterModel : UnityEngine.MonoBehaviour {
    public MonsterModel() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
}
