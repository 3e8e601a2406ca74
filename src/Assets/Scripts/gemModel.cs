/*
 * Animates a gem quad by type using clock, the seconds since Start; types other than 1 to 4 stay
 * still.
 */
using UnityEngine;

[System.Serializable]
public class gemModel : UnityEngine.MonoBehaviour {
    public int gemType;
    public float clock;
    public gemModel() {
    }
    public virtual void Start() => clock = 0;
    public virtual void Update() {
        clock += UnityEngine.Time.deltaTime;
        // Type 1 spins one turn per second; type 2 bobs 0.2 units, about every 1.26 s; type 3
        // scales x and y between 0.5 and 1.5; type 4 sets each color channel between 0.5 and 1.5.
        if (gemType == 1) ((UnityEngine.Component)this).transform.eulerAngles = new UnityEngine.Vector3((float)0, (float)0, 360f * clock);
        if (gemType == 2) ((UnityEngine.Component)this).transform.localPosition = new UnityEngine.Vector3((float)0, 0.2f * UnityEngine.Mathf.Sin(5 * clock), (float)0);
        if (gemType == 3) ((UnityEngine.Component)this).transform.localScale = new UnityEngine.Vector3(1 + 0.5f * UnityEngine.Mathf.Sin(3 * clock), 1 + 0.5f * UnityEngine.Mathf.Sin(3 * clock), (float)1);
        if (gemType == 4) ((UnityEngine.Component)this).renderer.material.color = new UnityEngine.Color(1 + 0.5f * UnityEngine.Mathf.Sin(8 * clock), 1 + 0.5f * UnityEngine.Mathf.Sin(8 * clock), 1 + 0.5f * UnityEngine.Mathf.Sin(8 * clock));
    }
}
