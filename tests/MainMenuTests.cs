/*
 * Tests the main menu scene. The constructor registers Scenes.MainMenu as level 0. OpenMenu loads
 * it, steps once so its objects start, then runs 7 seconds, past the 6.6 s after which the first
 * fact finds the logo hidden. The facts check the saved settings read at start, buttons that load
 * levels 1, 2 and 4 or open addresses in the saved language, the exit dialog, and the music that
 * keeps one copy across reloads and goes at level 3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    void OpenMenu()
    {
        Application.LoadLevel(0);
        Engine.Step();
        Engine.Run(7);
    }

    public MainMenuTests() => Engine.RegisterScene(0, Scenes.MainMenu);

    [Fact]
    public void MenuStartReadsSavedSettingsShowsSplashAndAppliesResolution()
    {
        // The settings are saved under AnadoluBusSimulator keys before the menu object exists. The
        // logo shows within the first second and is hidden by 6.6 s, and SD yields 1280x800.
        PlayerPrefs.SetString("AnadoluBusSimulatorLanguage", "Turkce");
        PlayerPrefs.SetString("AnadoluBusSimulatorVitesTipi", "Man");
        PlayerPrefs.SetString("AnadoluBusSimulatorMesafe", "Uzun");
        PlayerPrefs.SetString("AnadoluBusSimulatorCozunurluk", "SD");
        PlayerPrefs.SetInt("AnadoluBusSimulatorPara", 20);
        var menu = Add<AnaMenu>(Go("Menu"));
        menu.NesneAdi = "YOK";
        menu.OtobusMateryali = new Material();
        menu.dravevelLogo = Gui<GUITexture>("Logo", 0.5f, 0.5f);
        menu.dravevelLogo.enabled = false;

        Engine.Run(1);
        Assert.True(menu.dravevelLogo.enabled);

        Engine.Run(5.6f);
        Assert.False(menu.dravevelLogo.enabled);
        Assert.Equal("Turkce", AnaMenu.WLanguage);
        Assert.Equal("Man", AnaMenu.VitesTipi);
        Assert.Equal("Uzun", AnaMenu.MesafeUzunlugu);
        Assert.True(AnaMenu.LogoGosterimi);
        Assert.Equal(20, AnaMenu.ToplamPara);
        Assert.Equal((1280, 800), (Screen.width, Screen.height));
        Assert.Equal("Flight787", menu.OtobusMateryali.mainTexture.name);
    }

    [Fact]
    public void ButtonsLoadTheirScreensAndOpenAddressesInTheSavedLanguage()
    {
        // Each button gets a freshly loaded menu, and money reads 1453 each time because no money
        // was saved.
        foreach (var (button, level) in new[] { ("Baslat", 2), ("TemaMenu", 1), ("AyarlarMenu", 4) })
        {
            OpenMenu();
            Assert.Equal(1453, AnaMenu.ToplamPara);
            ClickNamed(button);
            Assert.Equal(level, Application.loadedLevel);
        }
        OpenMenu();
        // The four link buttons open four addresses. With no saved language the help link holds
        // /en/, and with Turkce saved it holds /tr/.
        foreach (string button in new[] { "Yardim", "MoreGames", "FbGo", "GoYouTube" }) ClickNamed(button);
        Assert.Equal(4, Application.openedURLs.Count);
        Assert.Contains("/en/", Application.openedURLs[0]);

        PlayerPrefs.SetString("AnadoluBusSimulatorLanguage", "Turkce");
        OpenMenu();
        ClickNamed("Yardim");
        Assert.Contains("/tr/", Application.openedURLs.Last());
    }

    [Fact]
    public void ExitShowsTheDialogNoHidesItYesQuits()
    {
        OpenMenu();
        string[] dialog = { "ExitMenu", "BnExitYes", "BnExitNo" };
        // No hides all three dialog parts without quitting, and Yes requests the quit.
        ClickNamed("ExitGame");
        Assert.All(dialog, n => Assert.True(GameObject.Find(n).GetComponent<GUITexture>().enabled));
        ClickNamed("BnExitNo");
        Assert.All(dialog, n => Assert.False(GameObject.Find(n).GetComponent<GUITexture>().enabled));
        Assert.False(Application.quitRequested);
        ClickNamed("ExitGame");
        ClickNamed("BnExitYes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MusicPlaysOneTrackKeepsOneCopyAndStopsAtTheDrive()
    {
        OpenMenu();
        AudioSource music = GameObject.Find("MenuMuzik").GetComponent<AudioSource>();
        Assert.Matches("^Muzik[1-5]$", Assert.Single(music.played).name);

        // Reloading the menu keeps the same music object and does not replay the track. Loading
        // level 3 removes the object and clears AnaMenuMuzik.Olustu.
        Application.LoadLevel(0);
        Engine.Step();
        Engine.Step();
        Assert.Same(music.gameObject, Assert.Single(Engine.SceneObjects, g => g.GetComponent<AnaMenuMuzik>() != null));
        Assert.Single(music.played);

        Application.LoadLevel(3);
        Engine.Step();
        Engine.Step();
        Assert.DoesNotContain(Engine.SceneObjects, g => g.GetComponent<AnaMenuMuzik>() != null);
        Assert.False(AnaMenuMuzik.Olustu);
    }
}
