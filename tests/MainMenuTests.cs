using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void MenuStartReadsSavedSettingsShowsSplashAndAppliesResolution()
    {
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
        Assert.Equal(1453, AnaMenu.ToplamPara);
        Assert.Equal(1453, PlayerPrefs.GetInt("AnadoluBusSimulatorPara", 0));
        Assert.Equal((1280, 800), (Screen.width, Screen.height));
    }
}
