/*
 * Builds the starting scene: a Character holder object, the player character at the origin under
 * it, one monster at (4,3) chasing that character, and four gems of types 1 to 4 in a row at y =
 * -2. Each add method creates an empty GameObject, attaches a behaviour by name, places it, then
 * calls its init dynamically.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GameManager : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject characterFolder;
    public Character character;
    /// <summary>
    /// Collects the Monster components; gems are not kept.
    /// </summary>
    public UnityScript.Lang.Array monsterFolder;
    public GameManager() {
    }
    public virtual void Start() {
        characterFolder = new UnityEngine.GameObject();
        characterFolder.name = "Character";
        monsterFolder = new UnityScript.Lang.Array();
        // The character must exist before addMonster, which receives it as the chase target.
        addCharacter((float)0, (float)0);
        addMonster((float)4, (float)3, character);
        addGem((float)(-3), (float)(-2), 1);
        addGem((float)(-1), (float)(-2), 2);
        addGem((float)1, (float)(-2), 3);
        addGem((float)3, (float)(-2), 4);
    }
    public virtual void Update() {
    }
    public virtual void addCharacter(float x, float y) {
        UnityEngine.GameObject holder = new UnityEngine.GameObject();
        UnityEngine.Component script = holder.AddComponent("Character");
        script.transform.parent = characterFolder.transform;
        // Position is in world space, so the character lands at (x, y, 0) wherever the folder
        // sits.
        script.transform.position = new UnityEngine.Vector3(x, y, (float)0);
        // init runs now, ahead of the new component's Start, which Unity calls later.
        UnityScript.Lang.UnityRuntimeServices.Invoke(script, "init", new object[0], typeof(UnityEngine.MonoBehaviour));
        character = (Character)script;
        script.name = "CharacterScript";
    }
    public virtual void addMonster(float x, float y, Character target) {
        UnityEngine.GameObject holder = new UnityEngine.GameObject();
        UnityEngine.Component script = holder.AddComponent("Monster");
        script.transform.position = new UnityEngine.Vector3(x, y, (float)0);
        UnityScript.Lang.UnityRuntimeServices.Invoke(script, "init", new object[]{target}, typeof(UnityEngine.MonoBehaviour));
        monsterFolder.Add(script);
        script.name = "Monster";
    }
    public virtual void addGem(float x, float y, int type) {
        UnityEngine.GameObject holder = new UnityEngine.GameObject();
        UnityEngine.Component script = holder.AddComponent("gem");
        script.transform.position = new UnityEngine.Vector3(x, y, (float)0);
        UnityScript.Lang.UnityRuntimeServices.Invoke(script, "init", new object[]{type}, typeof(UnityEngine.MonoBehaviour));
        script.name = "Gem";
    }
}
