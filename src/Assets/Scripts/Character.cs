/*
 * Holds the CharacterModel that init adds to this same GameObject; GameManager calls init right
 * after creation.
 */
using UnityEngine;

[System.Serializable]
public class Character : UnityEngine.MonoBehaviour {
    public CharacterModel model;
    public Character() {
    }
    public virtual void init() => model = (CharacterModel)((UnityEngine.Component)this).gameObject.AddComponent("CharacterModel");
}
