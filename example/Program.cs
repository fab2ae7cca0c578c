/*
 * Runs the game as a console program. Main registers the menu and game scene builders with the
 * engine, loads scene 0, steps one frame and then reads one command per line. Command turns a line
 * into a tap on the Menu, GameManager or Fire object held by the current scene, or into a run of
 * frames. After each accepted command, Main steps one more frame and Status prints the scene's
 * texts, its pause state and, in the game, each column's front row. The tests reuse the builders
 * through AddScenes.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's start, doing the engine's part: it builds the two scenes as the editor lays them out,
/// with blank placeholder sprites and clips, runs frames and turns typed commands into taps.
/// </summary>
public class Program
{
    const float FrameLength = 1f / 60f;
    const string Commands = "commands: play, sound, left, right, pause, resume, home, replay, menu, wait SECONDS, quit";

    static void Main()
    {
        AddScenes();
        SceneManager.LoadScene(0);
        // This step runs Start and a first Update, so the first status line shows what the scripts
        // set up there.
        Engine.Step(FrameLength);
        Status();
        string line;
        // Reading stops at end of input or at a line that is "quit" after trimming, so "quit"
        // never reaches Command.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // Splitting drops empty entries, so repeated spaces are harmless. A blank line gives
            // no words, which Command rejects, and the help is printed.
            if (Command(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)))
            {
                // This extra frame lets a tap take effect before Status reads the scene, and wait
                // counts it as its own last frame.
                Engine.Step(FrameLength);
                Status();
            }
            else
            {
                Console.WriteLine(Commands);
            }
        }
    }

    public static void AddScenes()
    {
        Engine.AddScene(0, BuildMenu);
        Engine.AddScene(1, BuildGame);
    }

    static void BuildMenu()
    {
        SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        sound.gameObject.AddComponent<AudioSource>();
        // A played clip prints its name to the console, as "sound: button", so these names show
        // which sound played.
        sound.button = new AudioClip { name = "button" };
        sound._explosion = new AudioClip { name = "explosion" };
        sound._dead = new AudioClip { name = "dead" };
        sound.over = new AudioClip { name = "over" };
        // AdsControl keeps itself across scene loads, so the copy built when the menu loads again
        // destroys itself in Awake, and the first one stays Instance.
        AdsControl ads = new GameObject("AdsControl").AddComponent<AdsControl>();
        ads.appId = "ca-app-pub-0000000000000000~0000000000";
        ads.interstitialId = "ca-app-pub-0000000000000000/0000000000";
        Menu menu = new GameObject("Menu").AddComponent<Menu>();
        menu._score = new GameObject("Score").AddComponent<Text>();
        menu.highscore = new GameObject("HighScore").AddComponent<Text>();
        menu._image = new GameObject("SoundButton").AddComponent<Image>();
    }

    /// <summary>
    /// The player stands at (0, -4) and the columns at x -1 and 1, so the first pair starts 3.2
    /// units from the player and an enemy left alone reaches it in 2.5 s.
    /// </summary>
    static void BuildGame()
    {
        Sprite basic = new Sprite { name = "player" };
        Sprite shooting = new Sprite { name = "player shooting" };
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(0f, -4f, 0f);
        player.AddComponent<SpriteRenderer>().sprite = basic;

        // An object made with the asset flag stays out of the scene: only its Instantiate clones
        // get Awake, Start and Update or are seen by Find.
        GameObject effect = new GameObject("Explosion", true);
        effect.AddComponent<EffectTime>().time = 1f;
        GameObject allyEffect = new GameObject("AllyExplosion", true);
        allyEffect.AddComponent<EffectTime>().time = 1f;
        // Both columns share these two prefabs; only the ally gets a Grave.
        GameObject[] prefabs = { Minion("Enemy", true, effect, allyEffect, null), Minion("Ally", false, effect, allyEffect, new GameObject("Grave", true)) };
        // The right column stands at x 1 and the left at x -1, both at height 7. The tests expect
        // row i at local y -8 + 1.5 i, so the front rows start at world y -1.
        Wave("RightWave", false, 1f, prefabs);
        Wave("LeftWave", true, -1f, prefabs);

        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager._scoretxt = new GameObject("ScoreText").AddComponent<Text>();
        manager._scoretext = new GameObject("OverScore").AddComponent<Text>();
        manager._highscoretext = new GameObject("OverBest").AddComponent<Text>();
        // Animators start disabled; the game-over test expects this one to be enabled when the
        // game ends.
        manager._anim = Animator("GameOverPanel");
        manager.PausePanel = new GameObject("PausePanel");
        // Hidden at start, so Status reports the panel as hidden until PauseGame shows it.
        manager.PausePanel.SetActive(false);

        SpawnManager spawner = new GameObject("SpawnManager").AddComponent<SpawnManager>();
        // Each column gets numberwave + 1 rows, five here, as the tests check.
        spawner.numberwave = 4;
        spawner.ShootThisGuy = new GameObject("ShootThisGuy");

        Animator hint = Animator("Hint");
        // Both buttons share the hint animator and the two player sprites. Command finds a button
        // by its _direct value.
        foreach (string side in new[] { "left", "right" })
        {
            Fire fire = new GameObject(side + "Button").AddComponent<Fire>();
            fire._direct = side;
            fire._spriteNew = shooting;
            fire._spritebasic = basic;
            fire._anim = hint;
        }
    }

    static GameObject Minion(string name, bool isEnemy, GameObject effect, GameObject allyEffect, GameObject grave)
    {
        GameObject minion = new GameObject(name, true);
        Enemy enemy = minion.AddComponent<Enemy>();
        enemy.isEnemy = isEnemy;
        enemy.Speed = 0.5f;
        enemy.Effect1 = effect;
        enemy.Effect2 = allyEffect;
        enemy.Grave = grave;
        return minion;
    }

    static void Wave(string name, bool left, float x, GameObject[] prefabs)
    {
        WaveSpawn wave = new GameObject(name).AddComponent<WaveSpawn>();
        wave.transform.position = new Vector3(x, 7f, 0f);
        wave.Left = left;
        wave.EnemyPref = prefabs;
        wave.distance = 1.5f;
    }

    static Animator Animator(string name)
    {
        Animator animator = new GameObject(name).AddComponent<Animator>();
        animator.enabled = false;
        return animator;
    }

    static bool Command(string[] words)
    {
        Menu menu = UnityEngine.Object.FindObjectOfType<Menu>();
        GameManager game = GameManager._instance;
        // Only a one-word line can be a plain command, so "play now" matches nothing and prints
        // the help; wait needs exactly two words.
        string command = words.Length == 1 ? words[0] : "";
        float seconds;
        // The invariant culture makes "0.5" parse the same under any locale. A number that does
        // not parse falls through and is rejected.
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // Starting at 1 leaves the last frame to Main. So "wait 1" runs about 59 frames here
            // plus Main's one, about 60 frames or one second. A wait of one frame or less runs
            // only Main's frame.
            for (int i = 1; i < seconds / FrameLength; i++)
            {
                Engine.Step(FrameLength);
            }
        }
        else if (menu != null && command == "play") menu.PlayeGame();
        else if (menu != null && command == "sound") menu.TurnSound();
        else if (game != null && (command == "left" || command == "right")) UnityEngine.Object.FindObjectsOfType<Fire>().First(f => f._direct == command).Shoot();
        else if (game != null && command == "pause") game.PauseGame();
        else if (game != null && command == "resume") game.ResumeGame();
        else if (game != null && command == "home") game.Home();
        else if (game != null && command == "replay") game.Replay();
        else if (game != null && command == "menu") game.MainMenu();
        else return false;
        return true;
    }

    static void Status()
    {
        Menu menu = UnityEngine.Object.FindObjectOfType<Menu>();
        GameManager game = GameManager._instance;
        if (menu != null)
        {
            // TurnSound tints the icon black when it mutes the sound, so the colour stands for the
            // sound state.
            Console.WriteLine("menu: score " + menu._score.text + ", " + menu.highscore.text + ", sound icon " + (menu._image.color.Equals(Color.black) ? "black" : "white"));
            return;
        }
        // A timeScale of 0 counts as paused even when isPause is false.
        string state = game.isOver ? "over, " + game._scoretext.text + " " + game._highscoretext.text : game.isPause || Time.timeScale == 0f ? "paused" : "running";
        // Sorting on !Left puts the left column first, since false sorts before true.
        string fronts = string.Join("", UnityEngine.Object.FindObjectsOfType<WaveSpawn>().OrderBy(w => !w.Left).Select(w => Front(w)));
        Console.WriteLine("game: score " + game._scoretxt.text + ", " + state + ", pause panel " + (game.PausePanel.activeSelf ? "shown" : "hidden") + fronts);
    }

    static string Front(WaveSpawn wave)
    {
        // Index 0 is the front row, the lowest one, since the rows are laid out upward from it.
        GameObject front = wave.Enemies[0];
        return ", " + (wave.Left ? "left " : "right ") + (front.GetComponent<Enemy>().isEnemy ? "enemy" : "ally") + " y " + front.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
