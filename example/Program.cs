// The start: plays the engine's part for the game's scripts on the Unity stand-in. It builds each
// scene as it loads, runs frames, moves the mouse, reports contacts and presses the buttons.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Creates a tagged object at (x, y, 0). The GameObject constructor registers it in Host.objects,
// so frames run its scripts.
GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged")
{
    var o = new GameObject(name) { tag = tag };
    o.transform.position = new Vector3(x, y, 0);
    return o;
}
// Gives the first object with that name, or null if there is none. Both wander spots share the
// name spot.
GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name);
// Gives the first such component found across all objects, and throws when no object has one.
T Get<T>() => Host.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
// Adds Text before T, so the Text is already there when T's Start runs on the next frame. Returns
// the T.
T Shown<T>(string name) where T : Component, new() => Obj(name).AddComponent<Text>().gameObject.AddComponent<T>();
// The object is taken out of Host.objects before T is added, so T gets no Awake and frames never
// run it. Only copies made by Instantiate go live.
GameObject Prefab<T>(string name) where T : Component, new()
{
    var p = Obj(name);
    Host.objects.Remove(p);
    p.AddComponent<T>();
    return p;
}

Host.onLoad = scene =>
{
    // Scripts load Main, Menu and Video with capitals, so the name is compared in lower case.
    scene = scene.ToLower();
    // The menu and the tutorial video share the gotogame buttons. Get<Text>() takes the first Text
    // found, which here is the menu's own.
    if (scene is "menu" or "video") Shown<gotogame>("menu").highscoretext = Get<Text>();
    if (scene == "lose") Obj("lose").AddComponent<playagain>();
    if (scene != "main") return;
    Obj("camera").AddComponent<Camera>();
    Obj("save").AddComponent<SaveManager>();
    Obj("player", 0, -3, "Player").AddComponent<DragDrop>().gameObject.AddComponent<facingright>();
    // The one item prefab carries both scripts, so touching the player scores and touching grass
    // loads the lose scene.
    Obj("spawner", 0, 6).AddComponent<Spanwer>().enemy = Prefab<playercolission>("item").AddComponent<Grasscollidar>().gameObject;
    Obj("rare spawner", 0, 6).AddComponent<rareitem>().enemy = Prefab<rareitemscript>("rare");
    Shown<Score>("score");
    Shown<Highscorescript>("high score");
    Shown<rareitemscore>("rare score");
    Obj("pause").AddComponent<stopgame>().pausemenuui = Obj("pause menu");
    var wanderer = Obj("wanderer").AddComponent<randommovement>();
    (wanderer.speed, wanderer.startwaittime) = (2, 1);
    wanderer.movespots = new[] { Obj("spot", -3, 2).transform, Obj("spot", 3, 2).transform };
    var disable = Obj("disable").AddComponent<Disable>();
    (disable.objecttodisable, disable.odjecttoactive) = (Obj("a"), Obj("b"));
    // b starts hidden, so the touch point step shows Disable swapping a and b.
    Find("b").SetActive(false);
    // The pause menu stays hidden until stopgame.pause shows it.
    Find("pause menu").SetActive(false);
    Obj("grass", 0, -5, "grass");
};

// Runs the action, then five frames of 0.1 s each. A LoadScene the action asks for takes effect at
// the end of the first frame, so the new scene gets four frames before the state is printed.
void Step(string name, Action press)
{
    press();
    for (int i = 0; i < 5; i++) Host.Frame(0.1f);
    // Score texts are listed even when inactive, because && binds before ||.
    var shown = Host.objects.Where(o => o.activeSelf && o.name is "menu" or "player" or "item" or "rare" or "wanderer" or "a" or "b" || o.name.Contains("score"))
        .Select(o => $"{o.name} {o.GetComponent<Text>()?.text ?? o.transform.position.ToString()}");
    Console.WriteLine($"{name}: {Host.scene}, timeScale {Time.timeScale}, muted {AudioListener.pause}, gold {SaveManager.instance?.state.gold}, quitting {Host.quitting}, " +
        $"facing {Find("player")?.transform.localScale.x}; {string.Join(", ", shown)}");
}

// The first scene is built by calling onLoad directly, as there is no earlier frame to load it.
Step("start", () => Host.onLoad(Host.scene = "menu"));
Step("mute", () => Get<gotogame>().mute());
Step("tutorial", () => Get<gotogame>().gototoutrial());
Step("back", () => Get<gotogame>().gotolobby());
Step("play", () => Get<gotogame>().gotoscene());
Step("drag", () =>
{
    // The pointer moves 216 pixels right, which the camera turns into 2 world units. With the grab
    // offset kept, as the drag test shows, the player ends 2 units right of where it started.
    Input.mousePosition = new Vector3(1000, 250, 10);
    Find("player").SendMessage("OnMouseDown");
    Input.mousePosition = new Vector3(1216, 250, 10);
    Find("player").SendMessage("OnMouseDrag");
});
// The axis stays at -1 for every later frame, so the player keeps facing left.
Step("face left", () => Input.axes["Horizontal"] = -1);
Step("catch", () => Host.Contact(Find("item"), Find("player")));
Step("catch rare", () => Host.Contact(Find("rare"), Find("player")));
// A fresh object tagged point makes Disable swap a and b. The rock in the next step is not tagged
// point.
Step("touch point", () => Host.Contact(Find("disable"), Obj("point", tag: "point")));
Step("touch other", () => Host.Contact(Find("disable"), Obj("rock")));
Step("pause", () => Get<stopgame>().pause());
Step("resume", () => Get<stopgame>().resume());
// This contact makes Grasscollidar load the lose scene.
Step("item on grass", () => Host.Contact(Find("item"), Find("grass")));
Step("play again", () => Get<playagain>().playagainn());
Step("pause", () => Get<stopgame>().pause());
Step("to menu", () => Get<stopgame>().main());
Step("quit", () => Get<gotogame>().OnApplicationQuit());
