/*
 * Tests the menu-side scripts, each built through the Scene helpers and driven by Engine.Frame or
 * Engine.Run. The scripts covered are the mute toggle kept under "Mute", the panel and store
 * buttons, the scene-loading buttons and the music volume they leave behind, the build-list check,
 * level locks, the level selection loading screen, endless mode and the lasting music object.
 * Console output lands in the base class's log, so store links and ad calls are checked as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>
    /// Tagged "music" so FindGameObjectWithTag can find it later; the returned AudioSource's volume
    /// shows whether a button silenced or restored the music.
    /// </summary>
    static AudioSource Music()
    {
        var music = Obj("music", "music");
        music.AddComponent<dontDestroyAudio>();
        return music.AddComponent<AudioSource>();
    }

    [Fact]
    public void SoundChoiceIsStoredAndRestored()
    {
        // Script fills soundBtn and muteBtn with active blank objects, and one frame lets the
        // script start up; both buttons are expected to stay shown before any choice is made here.
        var first = Script<muteButton>();
        Engine.Frame(0.1f);
        Assert.True(first.soundBtn.activeSelf && first.muteBtn.activeSelf);
        // Muting is expected to zero the listener, store 1 under "Mute" and hide soundBtn.
        first.mute();
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
        Assert.False(first.soundBtn.activeSelf);

        // Volume is put back to 1 so that a zero after the next frame proves the new instance read
        // the stored choice.
        AudioListener.volume = 1;
        var next = Script<muteButton>();
        Engine.Frame(0.1f);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(next.soundBtn.activeSelf);
        Assert.True(next.muteBtn.activeSelf);
        // Turning sound on stores 2, not 0, so the stored values are 1 for muted and 2 for sound
        // on.
        next.sound();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(2, PlayerPrefs.GetInt("Mute"));
        Assert.True(next.soundBtn.activeSelf);
        Assert.False(next.muteBtn.activeSelf);
    }

    [Fact]
    public void MenuButtonsSwapPanelsAndOpenTheStore()
    {
        var menu = Script<nextPanel>();
        // Both targets start hidden so the assertions prove each button turned its panel on.
        menu.nextpanel.SetActive(false);
        menu.modePanel.SetActive(false);
        menu.nextButton();
        Assert.False(menu.panel.activeSelf);
        Assert.True(menu.nextpanel.activeSelf);
        // nextButton hid panel, so it is shown again to see nextModeButton hide it too.
        menu.panel.SetActive(true);
        menu.nextModeButton();
        Assert.False(menu.panel.activeSelf);
        Assert.True(menu.modePanel.activeSelf);
        menu.RateUs();
        menu.More();
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", log.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", log.ToString());
    }

    [Fact]
    public void SceneButtonsLoadTheirScenes()
    {
        var music = Music();
        var loaded = new List<string>();
        // Every scene the engine builds is recorded, so the final list gives the load order.
        Engine.Build = loaded.Add;
        // Zeroes the music, presses, runs half a second, then checks the volume: 1 means the
        // button restored the music, 0 means it left it silent.
        void Press(Action button, float volume)
        {
            music.volume = 0;
            button();
            Engine.Run(0.5f);
            Assert.Equal(volume, music.volume);
        }
        // Zeroed time scale shows that loadGameScene resets it to 1.
        Time.timeScale = 0;
        Press(() => Script<LoadGameScene>().loadGameScene(), 1);
        Assert.Equal(1f, Time.timeScale);
        Press(() => Script<LoadGameScene>().loadMenu(), 1);
        Press(() => Script<endlessMode>().loadMenu(), 1);
        Press(() => Obj("button").AddComponent<LoadMainScene>().loadMain(), 0);
        Press(() => Obj("button").AddComponent<loadlvl2>().lvl2(), 0);
        // Nothing is called here; Load1lvl is expected to load its scene by itself during Press's
        // run.
        Press(() => Obj("scene").AddComponent<Load1lvl>(), 0);
        var buttons = Script<LoadGameScene>();
        // restart needs a slider, and the loading screen starts hidden so its showing can be seen.
        buttons.slider = buttons.gameObject.AddComponent<Slider>();
        buttons.loadingScreen.SetActive(false);
        Press(buttons.restart, 0);
        Assert.True(buttons.loadingScreen.activeSelf);
        // One name per press in order: LevelSelection from loadGameScene, main from the three menu
        // buttons, then Level2, Level1, and Game from restart.
        Assert.Equal(new[] { "LevelSelection", "main", "main", "main", "Level2", "Level1", "Game" }, loaded);
    }

    [Fact]
    public void SceneNotInTheBuildListLoadsNothing()
    {
        var menu = Obj("menu");
        // "Main" differs in case from "main" in the build list, so no scene loads, the menu object
        // survives and a message is logged.
        SceneManager.LoadScene("Main");
        Engine.Frame(0.1f);
        Assert.Null(Engine.Scene);
        // Compared with == so a destroyed object would count as null.
        Assert.False(menu == null);
        Assert.Contains("not in the build list", log.ToString());
    }

    [Fact]
    public void LocksOpenUpToTheHigherOfUnlockAndReminder()
    {
        // Unlock 3 and reminder 1 hide locks 1 to 3 and raise reminder to 3; after Unlock drops to
        // 1, the stored reminder of 3 keeps the same locks open.
        PlayerPrefs.SetInt("Unlock", 3);
        PlayerPrefs.SetInt("reminder", 1);
        var levels = Obj("levels").AddComponent<LevelManagerUnlocked>();
        levels.Lock = Objs("lock", 6);
        Engine.Frame(0.1f);
        Assert.Equal(new[] { true, false, false, false, true, true }, levels.Lock.Select(l => l.activeSelf));
        Assert.Equal(3, PlayerPrefs.GetInt("reminder"));

        PlayerPrefs.SetInt("Unlock", 1);
        var again = Obj("levels").AddComponent<LevelManagerUnlocked>();
        again.Lock = Objs("lock", 6);
        Engine.Frame(0.1f);
        Assert.Equal(new[] { true, false, false, false, true, true }, again.Lock.Select(l => l.activeSelf));
        Assert.Equal(3, PlayerPrefs.GetInt("reminder"));
    }

    [Fact]
    public void ChosenLevelLoadsBehindTheLoadingScreen()
    {
        var music = Music();
        var selection = Script<Level_Selecti>();
        selection.loadingScreen.SetActive(false);
        selection.slider = selection.gameObject.AddComponent<Slider>();
        selection.progressText = selection.gameObject.AddComponent<Text>();
        Time.timeScale = 0;
        Engine.Frame(0.1f);
        // Level 4 is stored, the loading screen is shown, the music is zeroed, time runs again and
        // an interstitial and a top banner are logged.
        selection.loadLevel(4);
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.True(selection.loadingScreen.activeSelf);
        Assert.Equal(0f, music.volume);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("interstitial", log.ToString());
        Assert.Contains("banner at top", log.ToString());
        var shown = new List<string>();
        // Steps frames until a scene is set, recording the progress text each time; the text is
        // expected to run from "0%" to "100%" with the slider at 1.
        while (Engine.Scene == null)
        {
            Engine.Frame(0.1f);
            shown.Add(selection.progressText.text);
        }
        Assert.Equal("Game", Engine.Scene);
        Assert.Equal("0%", shown.First());
        Assert.Equal("100%", shown.Last());
        Assert.Equal(1f, selection.slider.value);
    }

    [Fact]
    public void EndlessModeStartsLevel11()
    {
        var music = Music();
        // One frame is enough: Level 11 is stored, the music is silenced and Game is loaded.
        Script<endlessMode>().EndlessStart();
        Engine.Frame(0.1f);
        Assert.Equal(11, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0f, music.volume);
        Assert.Equal("Game", Engine.Scene);
    }

    [Fact]
    public void FirstMusicObjectOutlivesSceneLoads()
    {
        var first = Music().gameObject;
        GameObject copy = null;
        // When "main" builds, a second music object is made as the new scene's own copy; only the
        // first should remain and be found by its tag.
        Engine.Build = scene => copy = Music().gameObject;
        SceneManager.LoadScene("main");
        Engine.Run(0.2f);
        Assert.False(first == null);
        Assert.True(copy == null);
        Assert.Same(first, GameObject.FindGameObjectWithTag("music"));
    }
}
