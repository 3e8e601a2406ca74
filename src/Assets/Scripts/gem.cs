/*
 * Creates a Quad with a gemModel, centred under this gem, and passes the type that chooses its
 * animation.
 */
using UnityEngine;

[System.Serializable]
public class gem : UnityEngine.MonoBehaviour {
    public gemModel model;
    public gem() {
    }
    public virtual void init(int type) {
        // The quad is its own GameObject, so its motion stays relative to the gem.
        model = (gemModel)UnityEngine.GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Quad).AddComponent("gemModel");
        ((UnityEngine.Component)model).transform.parent = ((UnityEngine.Component)this).transform;
        ((UnityEngine.Component)model).transform.localPosition = new UnityEngine.Vector3((float)0, (float)0, (float)0);
        model.name = "Gem Model";
        model.gemType = type;
    }
}
