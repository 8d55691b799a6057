/*
 * Builds the objects of levels 0 and 2, as the engine's registered scene builders that Program
 * passes in. Gui places each element, and the two local helpers hand every AnaMenu or LevelSelect
 * script the same shared elements, so one set of widgets serves all the scripts of a screen. The
 * job offers screen fills LevelSelect's numbered fields by reflection, so the strings here must
 * match that class's public field names. Each script is told its role by an id string, and where
 * it sits on a clickable element, a click on that element reaches it.
 */
using UnityEngine;

/// <summary>
/// The main menu (level 0) and the job offers screen (level 2) as their scenes hold them: the
/// game's scripts on objects, GUI elements placed on screen, fields set.
/// </summary>
public static class Scenes
{
    /// <summary>A GUI element at a viewport point, its pixel rectangle centred on it.</summary>
    public static T Gui<T>(string name, float x, float y, float width = 160, float height = 60, float z = 0) where T : GUIElement, new()
    {
        // The pixel inset is centred on the viewport point. A 160x60 element at (0.5, 0.7) on
        // 1920x1080 covers x 880 to 1040 and y 726 to 786.
        var e = new GameObject(name).AddComponent<T>();
        e.transform.position = new Vector3(x, y, z);
        e.pixelInset = new Rect(-width / 2, -height / 2, width, height);
        return e;
    }

    static Texture2D Tex(string name) => new Texture2D { name = name };
    static AudioClip Clip(string name) => new AudioClip { name = name };

    public static void MainMenu()
    {
        var music = new GameObject("MenuMuzik");
        music.AddComponent<AudioSource>();
        var muzik = music.AddComponent<AnaMenuMuzik>();
        muzik.Muzik1 = Clip("Muzik1"); muzik.Muzik2 = Clip("Muzik2"); muzik.Muzik3 = Clip("Muzik3");
        muzik.Muzik4 = Clip("Muzik4"); muzik.Muzik5 = Clip("Muzik5");

        var busMaterial = new Material { name = "Otobus" };
        GUITexture logo = Gui<GUITexture>("dravevelLogo", 0.5f, 0.5f, 1920, 1080);
        logo.enabled = false;
        GUITexture copyWarning = Gui<GUITexture>("KopyaUyari", 0.5f, 0.1f);
        copyWarning.enabled = false;
        GUITexture exitMenu = Gui<GUITexture>("ExitMenu", 0.5f, 0.5f, 600, 300);
        // A z of 1 sets Yes and No above the exit panel, which covers them. The engine's mouse
        // dispatch picks the enabled element with the greatest z, so a click reaches the button
        // and not the panel.
        GUITexture exitYes = Gui<GUITexture>("BnExitYes", 0.4f, 0.45f, z: 1);
        GUITexture exitNo = Gui<GUITexture>("BnExitNo", 0.6f, 0.45f, z: 1);
        exitMenu.enabled = exitYes.enabled = exitNo.enabled = false;

        // Every AnaMenu shares one bus material, logo, copy warning and exit dialog; only NesneAdi
        // differs between them.
        AnaMenu Menu(GameObject g, string id)
        {
            var m = g.AddComponent<AnaMenu>();
            m.NesneAdi = id;
            m.OtobusMateryali = busMaterial;
            m.KopyaUyari = copyWarning;
            m.ExitMenu = exitMenu; m.ExitBnYes = exitYes; m.ExitBnNo = exitNo;
            m.dravevelLogo = logo;
            return m;
        }
        // This object has no GUI element, so no click can ever reach its script.
        Menu(new GameObject("AnaMenu"), "YOK");
        Menu(exitYes.gameObject, "BnExitYes");
        Menu(exitNo.gameObject, "BnExitNo");
        var buttons = new (string id, float x, float y)[] {
            ("Baslat", 0.5f, 0.7f), ("TemaMenu", 0.5f, 0.6f), ("AyarlarMenu", 0.5f, 0.5f), ("Yardim", 0.5f, 0.4f),
            ("MoreGames", 0.5f, 0.3f), ("ExitGame", 0.5f, 0.2f), ("FbGo", 0.1f, 0.1f), ("GoYouTube", 0.2f, 0.1f),
            ("GoF787Page", 0.8f, 0.1f), ("GoITSPage", 0.9f, 0.1f) };
        // The element and its AnaMenu sit on the same object, so a click on the button is
        // delivered to that script.
        foreach (var (id, x, y) in buttons) Menu(Gui<GUITexture>(id, x, y).gameObject, id);
    }

    /// <summary>
    /// Each name must be a public field of LevelSelect. Otherwise GetField gives null, and the
    /// SetValue in Wire throws.
    /// </summary>
    public static readonly string[] OfferTextures = { "Kultur", "Okul", "Seyahat", "Bayram", "Futbol", "Dugun", "Cenaze", "Turist", "Yagmur", "Kar", "Temiz", "Ruzgar", "Gunduz", "Gece" };

    public static void JobOffers()
    {
        GUITexture loading = Gui<GUITexture>("LoadingIndicator", 0.5f, 0.5f);
        loading.enabled = false;
        GUIText title = Gui<GUIText>("LevelSelectText", 0.5f, 0.95f);
        GUIText startText = Gui<GUIText>("StartGame", 0.8f, 0.08f);
        GUIText cancelText = Gui<GUIText>("CancelBn", 0.2f, 0.08f);
        GUITexture map = Gui<GUITexture>("HaritaResmi", 0.5f, 0.5f, 20, 20);
        var cursors = new GUITexture[4];
        string[] parts = { "Gorev", "Sehir", "GorevAdi", "Para", "Mesafe", "GeceGunduz", "HavaDurumu" };
        var slots = new GUIElement[parts.Length, 4];
        for (int i = 0; i < 4; i++)
        {
            // The four rows sit at y = 0.8, 0.62, 0.44 and 0.26.
            float y = 0.8f - 0.18f * i;
            // The cursor is 1600 px wide at z 1, so it lies over its row's slot elements at z 0. A
            // click anywhere on the row therefore selects the cursor.
            cursors[i] = Gui<GUITexture>("Cursor" + (i + 1), 0.5f, y, 1600, 150, 1);
            for (int p = 0; p < parts.Length; p++)
            {
                string name = parts[p] + (i + 1);
                // The seven parts spread from x = 0.1 to 0.88.
                float x = 0.1f + 0.13f * p;
                // The field's declared type decides whether the slot is text or a texture, so each
                // "Gorev1"-style name must exist on LevelSelect.
                slots[p, i] = typeof(LevelSelect).GetField(name).FieldType == typeof(GUIText) ? Gui<GUIText>(name, x, y) : Gui<GUITexture>(name, x, y);
            }
        }

        // Every LevelSelect gets the same shared elements and slot grid; NesneKimligi tells the
        // script which role it plays.
        void Wire(LevelSelect s, string id)
        {
            s.NesneKimligi = id;
            s.LoadingIndicator = loading; s.LevelSelectText = title; s.StartText = startText; s.CancelText = cancelText;
            s.CursorLevel1 = cursors[0]; s.CursorLevel2 = cursors[1]; s.CursorLevel3 = cursors[2]; s.CursorLevel4 = cursors[3];
            s.HaritaResmi = map;
            s.CursorResmi = Tex("CursorResmi");
            // Each call makes new Texture2D objects that carry the same names, so the textures are
            // not shared between scripts.
            foreach (string t in OfferTextures) typeof(LevelSelect).GetField(t).SetValue(s, Tex(t));
            for (int p = 0; p < parts.Length; p++)
                for (int n = 0; n < 4; n++) typeof(LevelSelect).GetField(parts[p] + (n + 1)).SetValue(s, slots[p, n]);
        }
        // This makes seven scripts in all: the background, the four cursors, the start text and
        // the cancel text.
        Wire(new GameObject("Arkaplan").AddComponent<LevelSelect>(), "Arkaplan");
        for (int i = 0; i < 4; i++) Wire(cursors[i].gameObject.AddComponent<LevelSelect>(), "Cursor" + (i + 1));
        Wire(startText.gameObject.AddComponent<LevelSelect>(), "StartGame");
        Wire(cancelText.gameObject.AddComponent<LevelSelect>(), "CancelBn");
    }
}
