/*
 * Tests each of the game's scripts on the engine Host, building only the objects a job needs, then
 * pressing buttons, reporting contacts and running frames so that Start, Update and pending scene
 * loads happen. Scripts and engine both keep static state, so the tests run one at a time, and the
 * constructor resets that state and points PlayerPrefs at a fresh file. Load presses a button and
 * runs one frame, because a scene load only takes effect at the end of a frame, and then checks
 * the scene name.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/JOBS.md, through the game's scripts on the engine stand-in.
public class JobTests
{
    /// <summary>
    /// xUnit builds a fresh instance for each test, so this runs before every test.
    /// Score.scorevalue is not reset here, so the tests that read it set it first.
    /// </summary>
    public JobTests()
    {
        Host.objects.Clear();
        Host.scene = null;
        Host.quitting = false;
        Time.time = 0;
        Time.timeScale = 1;
        stopgame.gameispaused = false;
        // Deleting the prefs file makes every test start with no stored high score and no save.
        File.Delete(PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "JobTests.PlayerPrefs.json"));
    }

    /// <summary>
    /// The tag is also used as the name.
    /// </summary>
    static GameObject Obj(string tag = "Untagged") => new GameObject(tag) { tag = tag };
    static T Add<T>(string tag = "Untagged") where T : Component, new() => Obj(tag).AddComponent<T>();

    /// <summary>
    /// Returns the Text, not T. T's Start runs on the first frame, by which time the Text is there.
    /// </summary>
    static Text Shown<T>() where T : Component, new() => Add<T>().gameObject.AddComponent<Text>();

    static void Load(Action press, string scene)
    {
        press();
        Host.Frame(0.1f);
        Assert.Equal(scene, Host.scene);
    }

    [Fact]
    public void CatchScoresAndRaisesOnlyABeatenHighScore()
    {
        Text score = Shown<Score>(), high = Shown<Highscorescript>();
        var player = Obj("Player");
        Score.scorevalue = 0;
        PlayerPrefs.SetFloat("HighScore", 5);
        var item = Add<playercolission>().gameObject;
        // The grass contact comes first and does not stop the later catch from scoring.
        Host.Contact(item, Obj("grass"));
        Host.Contact(item, player);
        Host.Frame(0.1f);
        // A score of 1 does not beat the stored 5, so the stored high score stays 5.
        Assert.Equal(("1", "1", 5f), (score.text, high.text, PlayerPrefs.GetFloat("HighScore")));
        Assert.DoesNotContain(item, Host.objects);
        Score.scorevalue = 5;
        // The score goes from 5 to 6, which beats 5, and the high score is stored during the
        // contact itself, with no frame run.
        Host.Contact(Add<playercolission>().gameObject, player);
        Assert.Equal(6f, PlayerPrefs.GetFloat("HighScore"));
    }

    static gotogame Menu()
    {
        var menu = Add<gotogame>();
        menu.highscoretext = Add<Text>();
        Host.Frame(0.1f);
        return menu;
    }

    [Fact]
    public void MenuShowsStoredHighScore()
    {
        PlayerPrefs.SetFloat("HighScore", 7.9f);
        // 7.9 is shown as 7, so the stored value is cut to a whole number.
        Assert.Equal("7", Menu().highscoretext.text);
    }

    [Fact]
    public void RareCatchCountsApart()
    {
        var rare = Shown<rareitemscore>();
        // Both counts are static and outlive a test, so they are zeroed here.
        rareitemscore.scorevalue = Score.scorevalue = 0;
        var item = Add<rareitemscript>().gameObject;
        Host.Contact(item, Obj("Player"));
        Host.Frame(0.1f);
        Assert.Equal(("1", 0), (rare.text, Score.scorevalue));
        Assert.DoesNotContain(item, Host.objects);
    }

    [Fact]
    public void SpawnersSpawnInGameTimeOnly()
    {
        Spawns(Add<Spanwer>());
        Spawns(Add<rareitem>());
    }

    /// <summary>
    /// dynamic lets one helper drive both spawner types, which share the enemy field. Removing the
    /// template from Host.objects keeps it from counting as an item. One item has appeared by 2 s
    /// of game time and a second by 2.2 s. With timeScale 0, a 5 s frame adds no time, so no third
    /// item comes.
    /// </summary>
    static void Spawns(dynamic spawner)
    {
        Host.objects.Remove(spawner.enemy = Obj("item"));
        spawner.transform.position = new Vector3(0, 6, 0);
        Time.time = 0;
        Host.Frame(0.1f);
        Host.Frame(1.9f);
        Assert.Single(Host.objects, o => o.tag == "item");
        Host.Frame(0.2f);
        Time.timeScale = 0;
        Host.Frame(5);
        var items = Host.objects.FindAll(o => o.tag == "item");
        Assert.Equal(2, items.Count);
        Assert.All(items, o => Assert.True(Math.Abs(o.transform.position.x) <= 8.4f && o.transform.position.y == 6));
        // Clearing the objects and restoring timeScale lets the second spawner start from the same
        // state.
        Host.objects.Clear();
        Time.timeScale = 1;
    }

    [Fact]
    public void GrassOrEndgameLoses()
    {
        var item = Add<Grasscollidar>().gameObject;
        Host.Contact(item, Obj("Player"));
        Host.Frame(0.1f);
        // Touching the player loads nothing.
        Assert.Null(Host.scene);
        Load(() => Host.Contact(item, Obj("grass")), "lose");
        // No object here was kept, so the load removed them all.
        Assert.Empty(Host.objects);
        Score.scorevalue = 3;
        Load(Add<GameManager>().Endgame, "lose");
        // After the Endgame load the score is 0.
        Assert.Equal(0, Score.scorevalue);
    }

    [Fact]
    public void PlayAgainResets()
    {
        Score.scorevalue = 3;
        Load(Add<playagain>().playagainn, "Main");
        Assert.Equal(0, Score.scorevalue);
    }

    [Fact]
    public void MenuButtons()
    {
        var menu = Menu();
        // Scene names keep the case the scripts use: Main, menu and Video.
        Load(menu.gotoscene, "Main");
        Load(menu.gotolobby, "menu");
        Load(menu.gototoutrial, "Video");
        AudioListener.pause = false;
        menu.mute();
        Assert.True(AudioListener.pause);
        menu.mute();
        Assert.False(AudioListener.pause);
        menu.OnApplicationQuit();
        Assert.True(Host.quitting);
    }

    [Fact]
    public void PauseAndResume()
    {
        var stop = Add<stopgame>();
        stop.pausemenuui = Obj();
        stop.pause();
        Assert.Equal((true, 0f, true), (stop.pausemenuui.activeSelf, Time.timeScale, stopgame.gameispaused));
        stop.resume();
        Assert.Equal((false, 1f, false), (stop.pausemenuui.activeSelf, Time.timeScale, stopgame.gameispaused));
        stop.pause();
        // Going to the menu from a pause sets time back to 1 and clears the pause flag.
        Load(stop.main, "Menu");
        Assert.Equal((1f, false), (Time.timeScale, stopgame.gameispaused));
        stop.OnApplicationQuit();
        Assert.True(Host.quitting);
    }

    [Fact]
    public void DragKeepsOffsetAndPauseStopsTime()
    {
        Add<Camera>();
        var player = Obj("Player");
        player.AddComponent<DragDrop>();
        player.transform.position = new Vector3(1, -3, 0);
        // With the camera at the origin, pixel (960, 540) is world (0, 0), so the grab offset is
        // (1, -3). Pixel (1176, 648) is world (2, 1), which puts the player at (3, -2).
        Input.mousePosition = new Vector3(960, 540, 0);
        player.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(1176, 648, 0);
        player.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(3, -2, 0), player.transform.position);
        // A drag while paused sets timeScale to 0.
        stopgame.gameispaused = true;
        player.SendMessage("OnMouseDrag");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void FacesTheWayOfTheInput()
    {
        var player = Add<facingright>().transform;
        // An input of 0 keeps whichever way the player last faced.
        foreach (var (input, scale) in new[] { (1f, 1f), (-1f, -1f), (0f, -1f), (1f, 1f), (0f, 1f) })
        {
            Input.axes["Horizontal"] = input;
            Host.Frame(0.1f);
            Assert.Equal(scale, player.localScale.x);
        }
    }

    [Fact]
    public void WandererMovesAtSpeedToASpot()
    {
        var wander = Add<randommovement>();
        wander.speed = 2;
        wander.movespots = new[] { Obj().transform };
        wander.movespots[0].position = new Vector3(3, 4, 0);
        Host.Frame(0.5f);
        // The spot is 5 units away, and 2 units a second for 0.5 s covers 1, a fifth of the way,
        // giving (0.6, 0.8). The next 9 s would cover 18 units, more than the 4 left, so
        // MoveTowards lands exactly on the spot.
        Assert.Equal(new Vector3(0.6f, 0.8f, 0), wander.transform.position);
        Host.Frame(9);
        Assert.Equal(new Vector3(3, 4, 0), wander.transform.position);
    }

    [Fact]
    public void DisableSwapsOnPointContact()
    {
        var disable = Add<Disable>();
        disable.objecttodisable = Obj();
        disable.odjecttoactive = Obj();
        // A contact with an object not tagged point leaves the first object active and the second
        // inactive. A contact with one tagged point swaps them.
        Host.Contact(disable.gameObject, Obj());
        Assert.Equal((true, false), (disable.objecttodisable.activeSelf, disable.odjecttoactive.activeSelf));
        Host.Contact(disable.gameObject, Obj("point"));
        Assert.Equal((false, true), (disable.objecttodisable.activeSelf, disable.odjecttoactive.activeSelf));
    }

    [Fact]
    public void SaveStateDefaultsSavesAndSurvivesLoads()
    {
        var first = Add<SaveManager>();
        // A new SaveManager starts with 123 gold, saves at once under the key save, and becomes
        // the instance.
        Assert.Equal((123, true, first), (first.state.gold, PlayerPrefs.HasKey("save"), SaveManager.instance));
        first.state.gold = 5;
        Load(() => SceneManager.LoadScene("Main"), "Main");
        // Its object is kept through the load.
        Assert.Contains(first.gameObject, Host.objects);
        first.save();
        // A second SaveManager reads back the 5 that save() stored.
        Assert.Equal(5, Add<SaveManager>().state.gold);
    }
}
