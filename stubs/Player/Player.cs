// A plain stand-in for the Unity player and the game's scene, which no file holds: it builds the scene
// in code and plays it from keys read on standard input, a line a step, showing every object after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Player {
    public const float FrameTime = 0.02f;

    // The scene: "GameManager" with GameManager, and "Main Camera" as its child with CameraMovement.
    public static CameraMovement LoadScene() {
        PlayerLoop.NewScene();
        GameObject manager = new GameObject();
        manager.name = "GameManager";
        manager.AddComponent("GameManager");
        GameObject camera = new GameObject();
        camera.name = "Main Camera";
        camera.transform.parent = manager.transform;
        return (CameraMovement)camera.AddComponent("CameraMovement");
    }

    public static void Play(float seconds, params string[] keysHeld) {
        // Every frame lasts exactly FrameTime, so 1.5 s plays 75 frames; in Unity, Update's
        // deltaTime follows the real frame rate.
        for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--) PlayerLoop.Frame(FrameTime, keysHeld);
    }

    public static void Main() {
        LoadScene();
        string line;
        while ((line = Console.ReadLine()) != null) {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || !float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
                Console.WriteLine("Give the keys held (w a s d q e space, or none) and the seconds to hold them, e.g. w space 1.5");
                continue;
            }
            Play(seconds, words[..^1]);
            foreach (GameObject shown in PlayerLoop.objects) {
                Transform transform = shown.transform;
                Console.WriteLine(shown.name + " " + transform.position + " " + transform.eulerAngles.z.ToString("F1", CultureInfo.InvariantCulture)
                    + "° " + transform.localScale + (transform.renderer == null ? "" : " " + transform.renderer.material.color));
            }
        }
    }
}
