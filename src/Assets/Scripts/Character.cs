using UnityEngine;

[System.Serializable]
public class Character : UnityEngine.MonoBehaviour {
    public CharacterModel model;
    public Character() {
    }
}
