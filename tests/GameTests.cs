/*
 * Each test plays the game as the player does and then checks the resulting transforms. The field
 * initializer builds a fresh scene for each test instance. Player.Play then runs frames with the
 * given keys held, and the asserts read the hero, camera, monsters and gems. Scripts only start
 * inside a frame, so every check comes after at least one Play.
 */
using UnityEngine;
using Xunit;

// One class: the engine is one per process. Each test starts the game as the player does.
public class GameTests {
    /// <summary>
    /// NewScene inside LoadScene clears the static object and script lists and the held keys, so
    /// nothing carries over from an earlier test.
    /// </summary>
    readonly CameraMovement camera = Player.LoadScene();

    Transform Hero => camera.Manager.character.model.transform;

    Monster FirstMonster => (Monster)camera.Manager.monsterFolder[0];

    /// <summary>
    /// Measures in the xy plane only and ignores z.
    /// </summary>
    static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

    [Fact]
    public void StartPlacesHeroMonsterAndCamera() {
        // A single 0.02 s frame runs Start on each script and then Update.
        Player.Play(Player.FrameTime);
        Assert.Equal(new Vector3(0, 0, 0), Hero.position);
        Assert.Same(camera.Manager.character, FirstMonster.hero);
        Assert.Equal(4f, FirstMonster.transform.position.x, 1);
        Assert.Equal(3f, FirstMonster.transform.position.y, 1);
        Assert.Equal(new Vector3(0, 0, -10), camera.transform.position);
    }

    [Fact]
    public void WalkingMovesHeroAndCameraTogetherAndSpaceRunsFiveTimesFaster() {
        // Play(1) rounds 1 / 0.02 to 50 frames.
        Player.Play(1, "w");
        Assert.Equal(1f, Hero.position.y, 3);
        Assert.Equal(1f, camera.transform.position.y, 3);
        Player.Play(1, "w", "space");
        Player.Play(1);
        // One second walking gives 1, one second with space gives 5 more, and the idle second adds
        // nothing: 1 + 5 + 0 = 6.
        Assert.Equal(6f, Hero.position.y, 3);
        Assert.Equal(6f, camera.transform.position.y, 3);
        Assert.Equal(0f, Hero.position.x, 3);
    }

    [Fact]
    public void TurningIgnoresTheOtherKeyWhileOneIsHeld() {
        Player.Play(1, "q");
        Assert.Equal(80f, Hero.eulerAngles.z, 2);
        Assert.Equal(80f, camera.transform.eulerAngles.z, 2);
        Player.Play(1, "q", "e");
        Player.Play(1);
        // Turning is 80° a second, so q alone, q with e, then idle gives 80 + 80 + 0 = 160.
        Assert.Equal(160f, Hero.eulerAngles.z, 2);
        Assert.Equal(160f, camera.transform.eulerAngles.z, 2);
        // Half a second of e turns back 40°, to 120.
        Player.Play(0.5f, "e");
        Assert.Equal(120f, Hero.eulerAngles.z, 2);
    }

    [Fact]
    public void MonsterTurnsTheShorterWayTowardTheHeroAndComesCloser() {
        Player.Play(Player.FrameTime);
        // This second monster mirrors the first at x = -4, so it is expected to turn the other
        // way, and eulerAngles wraps its negative angle into 310–330.
        camera.Manager.addMonster(-4, 3, camera.Manager.character);
        Monster other = (Monster)camera.Manager.monsterFolder[1];
        Player.Play(0.5f);
        Assert.InRange(FirstMonster.model.transform.eulerAngles.z, 30f, 50f);
        Assert.InRange(other.model.transform.eulerAngles.z, 310f, 330f);
        Player.Play(3);
        Assert.InRange(Distance(FirstMonster.transform.position, Hero.position), 0f, 4f);
        Assert.InRange(Distance(other.transform.position, Hero.position), 0f, 4f);
    }

    [Fact]
    public void GemsAnimateByType() {
        Player.Play(0.5f);
        // Gem holders are found by name in creation order, and the asserts below index the models
        // by that order.
        gemModel[] models = PlayerLoop.objects.FindAll(shown => shown.name == "Gem").ConvertAll(holder => ((gem)holder.transform.GetComponent(typeof(gem))).model).ToArray();
        Assert.Equal(new[] { 1, 2, 3, 4 }, System.Array.ConvertAll(models, model => model.gemType));
        Assert.NotEqual(0f, models[0].transform.eulerAngles.z);
        Vector3 offset = models[1].transform.position - models[1].transform.parent.position;
        Assert.Equal(0f, offset.x);
        Assert.InRange(System.Math.Abs(offset.y), 0.01f, 0.2f);
        Assert.NotEqual(new Vector3(1, 1, 1), models[2].transform.localScale);
        Assert.NotEqual(new Color(1, 1, 1), models[3].renderer.material.color);
    }
}
