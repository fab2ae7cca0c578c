/*
 * Drives the game end to end. The constructor gives each test empty stored scores and a fresh menu
 * scene. Each test then plays by calling the scripts' button methods and stepping fixed 1/60 s
 * frames, and checks texts, PlayerPrefs, positions and console lines. Helpers find the two columns
 * by their Left flag and pick the front row's enemy or ally.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from empty PlayerPrefs as the example does, through the example's
/// scene builders and the stand-in's frames, and taps the game's buttons.
/// </summary>
public class GameTests
{
    const float FrameLength = 1f / 60f;
    readonly StringWriter console = new StringWriter();

    public GameTests()
    {
        // Deleting the file gives empty PlayerPrefs. File.Delete does nothing when the file is
        // absent, and the variable makes PlayerPrefs read and write there.
        string prefs = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs");
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
        // Objects left by the previous test, kept ones included, are destroyed and then reaped by
        // the next step. A static Instance pointing at a destroyed object compares equal to null,
        // so the fresh ones built by the menu take over.
        foreach (Transform left in Object.FindObjectsOfType<Transform>())
        {
            Object.Destroy(left.gameObject);
        }
        Engine.Step(FrameLength);
        // A test that ended paused would otherwise leave timeScale at 0 and freeze every frame of
        // the next test.
        Time.timeScale = 1f;
        // Capturing the console lets tests read the sound, interstitial and Java call lines.
        Console.SetOut(console);
        Program.AddScenes();
        SceneManager.LoadScene(0);
        Run(FrameLength);
    }

    static GameManager Game
    {
        get { return GameManager._instance; }
    }

    static void Run(float seconds)
    {
        // Rounding makes Run(0.1f) six frames and Run(1f) sixty, where truncating the float
        // quotient could drop one.
        for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
        {
            Engine.Step(FrameLength);
        }
    }

    static void Play()
    {
        Object.FindObjectOfType<Menu>().PlayeGame();
        Run(FrameLength);
    }

    static void Home()
    {
        Game.Home();
        Run(FrameLength);
    }

    static WaveSpawn Wave(bool left)
    {
        return Object.FindObjectsOfType<WaveSpawn>().Single(w => w.Left == left);
    }

    static Enemy Front(bool left)
    {
        return Wave(left).Enemies[0].GetComponent<Enemy>();
    }

    static Enemy FrontEnemy()
    {
        // The start-layout test shows each row pairing an enemy with an ally, so if the left front
        // is not the enemy, the right one is.
        return Front(true).isEnemy ? Front(true) : Front(false);
    }

    /// <summary>
    /// Taps a side's Fire button between two frames, as the example does.
    /// </summary>
    static void Tap(bool left)
    {
        Object.FindObjectsOfType<Fire>().Single(f => f._direct == (left ? "left" : "right")).Shoot();
        Run(FrameLength);
    }

    static void TapEnemy()
    {
        // Taps left when the left front is the enemy, else right; TapAlly taps the other side.
        Tap(Front(true).isEnemy);
    }

    static void TapAlly()
    {
        Tap(!Front(true).isEnemy);
    }

    [Fact]
    public void MenuShowsTheLastScoreAndTheBest()
    {
        Play();
        // Two enemy hits give score 2, which the menu then shows as both the last score and the
        // best.
        TapEnemy();
        TapEnemy();
        Home();
        Menu menu = Object.FindObjectOfType<Menu>();
        Assert.Equal("2", menu._score.text);
        Assert.Equal("BEST:2", menu.highscore.text);
    }

    [Fact]
    public void PlayLoadsTheGameScene()
    {
        Play();
        Assert.Null(Object.FindObjectOfType<Menu>());
        Assert.True(Game != null);
        Assert.Equal(2, Object.FindObjectsOfType<WaveSpawn>().Length);
    }

    [Fact]
    public void SoundMutesTheClipsAndTintsTheIcon()
    {
        Menu menu = Object.FindObjectOfType<Menu>();
        menu.TurnSound();
        Assert.True(SoundManager._instance._audio.mute);
        // A muted source prints nothing, so the cleared console must stay empty after the tap.
        Assert.Equal(Color.black, menu._image.color);
        console.GetStringBuilder().Clear();
        SoundManager._instance.Tap();
        Assert.Equal("", console.ToString());

        menu.TurnSound();
        Assert.False(SoundManager._instance._audio.mute);
        Assert.Equal(Color.white, menu._image.color);
        SoundManager._instance.Tap();
        Assert.Contains("sound: button", console.ToString());
    }

    [Fact]
    public void GameStartsPausedWithRowsOfOneEnemyAndOneAlly()
    {
        Play();
        SpawnManager spawner = Object.FindObjectOfType<SpawnManager>();
        WaveSpawn left = Wave(true);
        WaveSpawn right = Wave(false);
        Assert.Equal(spawner.numberwave + 1, left.Enemies.Count);
        Assert.Equal(spawner.numberwave + 1, right.Enemies.Count);
        for (int i = 0; i <= spawner.numberwave; i++)
        {
            Assert.NotEqual(left.Enemies[i].GetComponent<Enemy>().isEnemy, right.Enemies[i].GetComponent<Enemy>().isEnemy);
            // With spacing 1.5, the rows stand at local y -8, -6.5, -5, -3.5 and -2.
            Assert.Equal(-8f + i * left.distance, left.Enemies[i].transform.localPosition.y, 4);
            Assert.Equal(-8f + i * right.distance, right.Enemies[i].transform.localPosition.y, 4);
        }
        Vector3 lowest = FrontEnemy().transform.position;
        Assert.Equal(lowest.x, spawner.ShootThisGuy.transform.position.x);
        // The marker sits at the lowest enemy's x and half a unit below it.
        Assert.Equal(lowest.y - 0.5f, spawner.ShootThisGuy.transform.position.y, 4);

        Assert.True(Game.isPause);
        // The game is still paused before the first tap, so a second of frames leaves the enemy
        // where it was.
        Run(1f);
        Assert.Equal(lowest.y, FrontEnemy().transform.position.y);
    }

    [Fact]
    public void ShootingTheEnemyScoresAndSendsThePartnerAway()
    {
        Play();
        bool left = Front(true).isEnemy;
        GameObject partner = Wave(!left).Enemies[0];
        float partnerX = partner.transform.position.x;
        Fire fire = Object.FindObjectOfType<Fire>();
        SpriteRenderer player = GameObject.FindGameObjectWithTag("Player").GetComponent<SpriteRenderer>();
        int length = Wave(true).Enemies.Count;

        // The first tap both unpauses and scores, and the row count stays the same on both sides
        // after the hit.
        Tap(left);
        Assert.False(Game.isPause);
        Assert.Equal("1", Game._scoretxt.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(length, Wave(true).Enemies.Count);
        Assert.Equal(length, Wave(false).Enemies.Count);
        Assert.Same(fire._spriteNew, player.sprite);

        Run(0.1f);
        // The ally beside the hit enemy slides outward: right when the right column holds it, left
        // otherwise.
        Assert.True(left ? partner.transform.position.x > partnerX : partner.transform.position.x < partnerX);
        Assert.Same(fire._spriteNew, player.sprite);
        // The shooting sprite gives way between 0.1 s and 0.25 s after the tap, and the partner is
        // gone between 0.25 s and 0.55 s.
        Run(0.15f);
        Assert.Same(fire._spritebasic, player.sprite);
        Assert.True(partner != null);
        Run(0.3f);
        Assert.True(partner == null);

        TapEnemy();
        // After a second hit and a replay, one more hit stores Score 1, the last game's score,
        // while HighScore keeps the best, 2.
        Game.Replay();
        Run(FrameLength);
        TapEnemy();
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void ShootingTheAllyEndsTheGameAndLaterTapsDoNothing()
    {
        Play();
        TapEnemy();
        TapAlly();
        Assert.True(Game.isOver);
        Assert.Equal("1", Game._scoretext.text);
        Assert.Equal("BEST:1", Game._highscoretext.text);
        Assert.True(Game._anim.enabled);

        GameObject front = Wave(true).Enemies[0];
        int length = Wave(true).Enemies.Count;
        // After game over, a tap changes neither the score nor the front row nor the row count.
        TapEnemy();
        Assert.Equal("1", Game._scoretxt.text);
        Assert.Same(front, Wave(true).Enemies[0]);
        Assert.Equal(length, Wave(true).Enemies.Count);
    }

    [Fact]
    public void AFallingEnemyEndsTheGameAndAFarColumnFallsFaster()
    {
        Play();
        TapEnemy();
        Transform front = FrontEnemy().transform;
        float y = front.position.y;
        Run(FrameLength);
        // After the first tap the front row falls at 3 times basicSpeed per second, so one frame
        // moves it by 3 × basicSpeed / 60.
        Assert.Equal(y - 3f * Wave(true).basicSpeed * FrameLength, front.position.y, 4);

        // Six seconds of falling with no taps bring an enemy within 2 units of the player and end
        // the game.
        Run(6f);
        Assert.True(Game.isOver);
        Vector3 player = GameObject.FindGameObjectWithTag("Player").transform.position;
        Assert.True(Vector2.Distance(FrontEnemy().transform.position, player) < 2f);
    }

    [Fact]
    public void PauseStopsTheFallAndResumeRestartsIt()
    {
        Play();
        TapEnemy();
        Transform front = FrontEnemy().transform;
        Game.PauseGame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.PausePanel.activeSelf);
        float y = front.position.y;
        Run(1f);
        // Scaled deltaTime is 0 while timeScale is 0, so nothing moves.
        Assert.Equal(y, front.position.y);

        Game.ResumeGame();
        Assert.False(Game.PausePanel.activeSelf);
        Run(0.1f);
        Assert.True(front.position.y < y);
    }

    [Fact]
    public void HomeMenuAndReplayLoadTheirScenes()
    {
        Play();
        Home();
        Assert.NotNull(Object.FindObjectOfType<Menu>());

        Play();
        Game.PauseGame();
        Game.MainMenu();
        Run(FrameLength);
        Assert.NotNull(Object.FindObjectOfType<Menu>());
        // Going to the menu from a paused game restores timeScale to 1.
        Assert.Equal(1f, Time.timeScale);

        Play();
        GameManager old = Game;
        old.Replay();
        Run(FrameLength);
        // The replaced GameManager compares equal to null once destroyed, and the new one starts
        // scoring from 0.
        Assert.True(old == null);
        Assert.True(Game != null);
        TapEnemy();
        Assert.Equal("1", Game._scoretxt.text);
    }

    [Fact]
    public void AnExplosionIsGoneAfterItsTime()
    {
        Play();
        TapEnemy();
        EffectTime effect = Object.FindObjectOfType<EffectTime>();
        // With time 1, this rounds to 54 frames and the next call adds 12, bracketing the moment
        // the clone is destroyed.
        Run(effect.time - 0.1f);
        Assert.True(effect != null);
        Run(0.2f);
        Assert.True(effect == null);
    }

    [Fact]
    public void OneSoundManagerAndOneAdsControlSurviveGoingHomeAndBack()
    {
        SoundManager sound = SoundManager._instance;
        AdsControl ads = AdsControl.Instance;
        Play();
        Home();
        Play();
        Home();
        Assert.Same(sound, Object.FindObjectsOfType<SoundManager>().Single());
        Assert.Same(ads, Object.FindObjectsOfType<AdsControl>().Single());
        Assert.Same(sound, SoundManager._instance);
        Assert.Same(ads, AdsControl.Instance);
        // Initialization writes a console line containing "MobileAds.initialize", so a single
        // match means only the first AdsControl initialized.
        Assert.Single(Regex.Matches(console.ToString(), "MobileAds.initialize"));
    }

    [Fact]
    public void GameOverAndPauseShowTheInterstitial()
    {
        Play();
        Game.PauseGame();
        // Pausing shows the interstitial. Because showAds loads the next ad after each show, the
        // game over can show one too, and clearing the console first makes the second match its
        // own.
        Assert.Contains("interstitial: ca-app-pub-", console.ToString());
        Game.ResumeGame();
        console.GetStringBuilder().Clear();
        TapAlly();
        Assert.Contains("interstitial: ca-app-pub-", console.ToString());
    }
}
