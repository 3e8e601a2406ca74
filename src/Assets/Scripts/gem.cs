using UnityEngine;

[System.Serializable]
public class gem : UnityEngine.MonoBehaviour {
    public gemModel model;
    public gem() {
    }
}
