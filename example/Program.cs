/*
 * Acts as a player on the menus with no device. It resets the engine, registers the builders for
 * levels 0 and 2, loads the main menu, then clicks the start button, offer 3 and the start text,
 * printing what each screen shows. It returns 0 only when level 3 is the loaded level at the end.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part: registers the menu scenes, loads the main menu, and clicks through to a
/// job as a player would, printing what the screens show.
/// </summary>
public static class Program
{
    /// <summary>
    /// The transform position is in viewport fractions, so scaling by the screen gives pixels:
    /// (0.5, 0.7) on 1920x1080 is (960, 756), the middle of a rectangle that Scenes.Gui centres
    /// there.
    /// </summary>
    static Vector2 Centre(GUIElement e) => new Vector2(e.transform.position.x * Screen.width, e.transform.position.y * Screen.height);

    static void Click(string objectName)
    {
        Input.SetMouse(Centre(GameObject.Find(objectName).GetComponent<GUIElement>()), true);
        // The press lasts for this one frame only, and Step handles it before Update.
        Engine.Step();
    }

    /// <summary>
    /// Reads a GUIText's text, or else the name of a GUITexture's texture, which is null when no
    /// texture is set.
    /// </summary>
    static string Shown(string name) =>
        GameObject.Find(name).GetComponent<GUIText>()?.text ?? GameObject.Find(name).GetComponent<GUITexture>().texture?.name;

    public static int Main()
    {
        Engine.Reset(null);
        Engine.RegisterScene(0, Scenes.MainMenu);
        Engine.RegisterScene(2, Scenes.JobOffers);
        Console.WriteLine($"Settings: {PlayerPrefs.FilePath}");
        // This only queues the load; the builder runs at the end of the next Step.
        Application.LoadLevel(0);
        Engine.Step();
        // This is 420 frames of 1/60 s.
        Engine.Run(7);
        Console.WriteLine($"Main menu (level {Application.loadedLevel}), splash shown: {AnaMenu.LogoGosterimi}, language: {AnaMenu.WLanguage}, road: {AnaMenu.MesafeUzunlugu}");

        Click("Baslat");
        // The level 2 scripts were woken when the click's frame ended, so this step runs their
        // Start before the labels are read.
        Engine.Step();
        Console.WriteLine($"{Shown("LevelSelectText")} (level {Application.loadedLevel})");
        for (int i = 1; i <= 4; i++)
            Console.WriteLine($"  {i}. {Shown("GorevAdi" + i),-18} {Shown("Sehir" + i),-12} {Shown("Mesafe" + i),6} {Shown("Para" + i),8}  {Shown("GeceGunduz" + i),-6} {Shown("HavaDurumu" + i)}");
        Console.WriteLine($"Selected: {LevelSelect.SeciliGorev} to {LevelSelect.SeciliSehir}");

        Click("Cursor3");
        Console.WriteLine($"Clicked offer 3: {LevelSelect.SeciliGorev} to {LevelSelect.SeciliSehir}");
        Click("StartGame");
        Console.WriteLine($"{Shown("StartGame")} hidden: {!GameObject.Find("StartGame").GetComponent<GUIText>().enabled}, loading shown: {GameObject.Find("LoadingIndicator").GetComponent<GUITexture>().enabled}");
        // This runs 60 frames, giving the clicked start time to request its level.
        Engine.Run(1);
        Console.WriteLine($"Loaded level {Application.loadedLevel}; the drive scene reads: task {LevelSelect.SeciliGorev}, city {LevelSelect.SeciliSehir}, " +
            $"{LevelSelect.SeciliMesafe} km, pay {LevelSelect.SeciliPara} TL, {LevelSelect.GeceGunduz}, weather {LevelSelect.HavaDurumu}");
        return Application.loadedLevel == 3 ? 0 : 1;
    }
}
