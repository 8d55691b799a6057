/*
 * Builds a screen of four randomly generated job offers and lets the player pick one of them
 * before starting. The same component sits on several objects, and NesneKimligi gives each one its
 * role. The "Arkaplan" object rolls a task, distance, pay, day or night, weather and city for
 * slots 1 to 4 in Start, keeps them in the static V*1..V*4 fields, shows them in its GUI widgets
 * and preselects slot 1. The cursor objects, when clicked, copy their slot's static values into
 * the static Secili* fields, move the highlight and shift the map through SehreGit. Because all
 * offer data is static, clicks on other objects see what the Arkaplan object generated, and the
 * chosen Secili* values keep their values through the scene loads done by the StartGame and
 * CancelBn objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelSelect : MonoBehaviour
{
	/// <summary>
	/// Role string set per object in the Inspector. "Arkaplan" is checked in Start, and "Cursor1"
	/// to "Cursor4", "CancelBn" and "StartGame" are checked in OnMouseDown. The comparisons are
	/// exact and case-sensitive, so the default "YOK", or any misspelling, gives an object that
	/// does nothing in either method.
	/// </summary>
	public string NesneKimligi = "YOK";
	/// <summary>
	/// Hidden or shown only through its enabled flag; only the StartGame branch of OnMouseDown
	/// turns it on.
	/// </summary>
	public GUITexture LoadingIndicator;
	/// <summary>
	/// These three labels get their text in Start, so they must be assigned on the Arkaplan object;
	/// StartText and CancelText are also hidden by the StartGame branch, so they must be assigned
	/// on that object too.
	/// </summary>
	public GUIText LevelSelectText;
	public GUIText StartText;
	public GUIText CancelText;
	
	/// <summary>
	/// One highlight image per offer slot. CursorlariSil blanks all four, and a cursor click then
	/// marks its own. Each instance has its own Inspector references, so every object whose role
	/// reaches CursorlariSil (all four cursors and StartGame) needs all four of these assigned,
	/// plus Temiz.
	/// </summary>
	public GUITexture CursorLevel1;
	public GUITexture CursorLevel2;
	public GUITexture CursorLevel3;
	public GUITexture CursorLevel4;
	
    /// <summary>
    /// The offer the player has currently chosen. These fields are static, so every LevelSelect
    /// instance shares one copy and the values stay in place after Application.LoadLevel. They are
    /// always written together as a group of six, copied from one slot's V* fields, in Start or on
    /// a cursor click.
    /// </summary>
    [System.NonSerialized]
    public static string SeciliGorev;
    [System.NonSerialized]
    public static string SeciliSehir;
    [System.NonSerialized]
    public static int SeciliMesafe;
    [System.NonSerialized]
    public static int SeciliPara;
    [System.NonSerialized]
    public static string GeceGunduz;
	/// <summary>
	/// Starts as "Yagmur" and keeps that value only until the Arkaplan object's Start copies slot 1
	/// over it; the other Secili strings start as null and the ints start as 0.
	/// </summary>
	[System.NonSerialized]
	public static string HavaDurumu = "Yagmur";
	/// <summary>
	/// Map image that SehreGit repositions for the selected city; needed on the Arkaplan object and
	/// on each cursor object.
	/// </summary>
	public GUITexture HaritaResmi;
	
	/// <summary>
	/// Placed on a slot's cursor to mark it as the chosen slot.
	/// </summary>
	public Texture2D CursorResmi;
	/// <summary>
	/// Day and night icons, picked in each BolumOlustur method from its 0-or-1 roll.
	/// </summary>
	public Texture2D Gunduz;
	public Texture2D Gece;
	/// <summary>
	/// Task icons. Each one belongs to exactly one case 0 to 7 of the task switch, and the same
	/// mapping is repeated in all four BolumOlustur methods.
	/// </summary>
	public Texture2D Kultur;
	public Texture2D Okul;
	public Texture2D Seyahat;
	public Texture2D Bayram;
	public Texture2D Futbol;
	public Texture2D Dugun;
	public Texture2D Cenaze;
	public Texture2D Turist;
	/// <summary>
	/// Weather icons. Temiz also stands for "Normal" weather and is the blank texture that
	/// CursorlariSil uses to clear highlights.
	/// </summary>
	public Texture2D Yagmur;
	public Texture2D Kar;
	public Texture2D Temiz;
	public Texture2D Ruzgar;

	/// <summary>
	/// Display widgets for offer slot 1, filled by Level1BolumOlustur and SehirSec1.
	/// </summary>
	public GUITexture Gorev1;
	public GUIText Sehir1;
	public GUIText GorevAdi1;
	public GUIText Para1;
	public GUIText Mesafe1;
	public GUITexture GeceGunduz1;
	public GUITexture HavaDurumu1;
    /// <summary>
    /// Generated data of offer 1. It is written only in the Arkaplan object's Start and read by
    /// cursor clicks on other objects. Mesafe is in kilometres, and Para is always Mesafe times 70.
    /// </summary>
    [System.NonSerialized]
    public static string VSeciliGorev1;
    [System.NonSerialized]
    public static string VSeciliSehir1;
    [System.NonSerialized]
    public static int VSeciliMesafe1;
    [System.NonSerialized]
    public static int VSeciliPara1;
    [System.NonSerialized]
    public static string VGeceGunduz1;
    [System.NonSerialized]
    public static string VHavaDurumu1;

	/// <summary>
	/// Display widgets for offer slot 2, filled by Level2BolumOlustur and SehirSec2.
	/// </summary>
	public GUITexture Gorev2;
	public GUIText Sehir2;
	public GUIText GorevAdi2;
	public GUIText Para2;
	public GUIText Mesafe2;
	public GUITexture GeceGunduz2;
	public GUITexture HavaDurumu2;
    /// <summary>
    /// Generated data of offer 2, with the same rules as slot 1.
    /// </summary>
    [System.NonSerialized]
    public static string VSeciliGorev2;
    [System.NonSerialized]
    public static string VSeciliSehir2;
    [System.NonSerialized]
    public static int VSeciliMesafe2;
    [System.NonSerialized]
    public static int VSeciliPara2;
    [System.NonSerialized]
    public static string VGeceGunduz2;
    [System.NonSerialized]
    public static string VHavaDurumu2;

	/// <summary>
	/// Display widgets for offer slot 3, filled by Level3BolumOlustur and SehirSec3.
	/// </summary>
	public GUITexture Gorev3;
	public GUIText Sehir3;
	public GUIText GorevAdi3;
	public GUIText Para3;
	public GUIText Mesafe3;
	public GUITexture GeceGunduz3;
	public GUITexture HavaDurumu3;
    /// <summary>
    /// Generated data of offer 3, with the same rules as slot 1.
    /// </summary>
    [System.NonSerialized]
    public static string VSeciliGorev3;
    [System.NonSerialized]
    public static string VSeciliSehir3;
    [System.NonSerialized]
    public static int VSeciliMesafe3;
    [System.NonSerialized]
    public static int VSeciliPara3;
    [System.NonSerialized]
    public static string VGeceGunduz3;
    [System.NonSerialized]
    public static string VHavaDurumu3;
	
	/// <summary>
	/// Display widgets for offer slot 4, filled by Level4BolumOlustur and SehirSec4.
	/// </summary>
	public GUITexture Gorev4;
	public GUIText Sehir4;
	public GUIText GorevAdi4;
	public GUIText Para4;
	public GUIText Mesafe4;
	public GUITexture GeceGunduz4;
	public GUITexture HavaDurumu4;
    /// <summary>
    /// Generated data of offer 4, with the same rules as slot 1.
    /// </summary>
    [System.NonSerialized]
    public static string VSeciliGorev4;
    [System.NonSerialized]
    public static string VSeciliSehir4;
    [System.NonSerialized]
    public static int VSeciliMesafe4;
    [System.NonSerialized]
    public static int VSeciliPara4;
    [System.NonSerialized]
    public static string VGeceGunduz4;
    [System.NonSerialized]
    public static string VHavaDurumu4;

	/// <summary>
	/// Runs once per object, but only the Arkaplan object acts. The order matters: the slots are
	/// rolled first, then the texts are set, then slot 1 is copied into the Secili fields, and only
	/// then does SehreGit read SeciliSehir. Slot 1 thus becomes the chosen offer even if the player
	/// never clicks a cursor. Cursor textures are not changed here.
	/// </summary>
	public void Start()
	{
		// Every object carrying this component runs Start. Without this check each one would
		// re-roll the shared static offers and write to its own widget references, which are often
		// unassigned on non-background objects.
		if(NesneKimligi == "Arkaplan")
		{
			// Each of the four slots is rolled separately, so two slots can end up with the same
			// task, distance or weather.
			Level1BolumOlustur();
			Level2BolumOlustur();
			Level3BolumOlustur();
			Level4BolumOlustur();
			// Cities are rolled apart from the other fields, so any of the 30 cities can pair with
			// any task, and two slots may get the same city.
			SehirSec1();
			SehirSec2();
			SehirSec3();
			SehirSec4();
			
			// Any WLanguage value other than exactly "English" gets the Turkish labels.
			if(AnaMenu.WLanguage == "English")
			{
				LevelSelectText.text = "JOB OFFERS";
				StartText.text = "START";
				CancelText.text = "CANCEL";
			}
			else
			{
				LevelSelectText.text = "IS TEKLIFLERI";
				StartText.text = "BASLAT";
				CancelText.text = "IPTAL";
			}
			
			// Must come after SehirSec1. Before that, VSeciliSehir1 is still null, and SehreGit
			// would match no case and leave the map where it is.
			SeciliGorev = VSeciliGorev1;
			SeciliSehir = VSeciliSehir1;
			SeciliMesafe = VSeciliMesafe1;
			SeciliPara = VSeciliPara1;
			GeceGunduz = VGeceGunduz1;
			HavaDurumu = VHavaDurumu1;
			
			// Moves the map to slot 1's city so the screen opens with the default choice shown.
			SehreGit();
		}
	}
	
	/// <summary>
	/// Unity calls this when the mouse is pressed over the object's collider or GUI element.
	/// Returning IEnumerator makes Unity run it as a coroutine, which lets StartGame pause before
	/// loading. All the other branches finish within the same frame.
	/// </summary>
	public IEnumerator OnMouseDown()
	{
		switch(NesneKimligi)
		{
			// Clearing comes before highlighting. Without it, the previously chosen slot would
			// stay marked next to the new one.
			case "Cursor1":
			{
				CursorlariSil();
				CursorLevel1.texture = CursorResmi;
				
				// Copies the same six fields as Start does, so the selection is always one slot's
				// full offer and never a mix of two slots.
				SeciliGorev = VSeciliGorev1;
				SeciliSehir = VSeciliSehir1;
				SeciliMesafe = VSeciliMesafe1;
				SeciliPara = VSeciliPara1;
				GeceGunduz = VGeceGunduz1;
				HavaDurumu = VHavaDurumu1;
				
				SehreGit();
				break;
			}
			// Same steps as Cursor1, with slot 2's cursor and values.
			case "Cursor2":
			{
				CursorlariSil();
				CursorLevel2.texture = CursorResmi;
				
				SeciliGorev = VSeciliGorev2;
				SeciliSehir = VSeciliSehir2;
				SeciliMesafe = VSeciliMesafe2;
				SeciliPara = VSeciliPara2;
				GeceGunduz = VGeceGunduz2;
				HavaDurumu = VHavaDurumu2;
				
				SehreGit();
				break;
			}
			// Same steps as Cursor1, with slot 3's cursor and values.
			case "Cursor3":
			{
				CursorlariSil();
				CursorLevel3.texture = CursorResmi;
				
				SeciliGorev = VSeciliGorev3;
				SeciliSehir = VSeciliSehir3;
				SeciliMesafe = VSeciliMesafe3;
				SeciliPara = VSeciliPara3;
				GeceGunduz = VGeceGunduz3;
				HavaDurumu = VHavaDurumu3;
				
				SehreGit();
				break;
			}
			// Same steps as Cursor1, with slot 4's cursor and values.
			case "Cursor4":
			{
				CursorlariSil();
				CursorLevel4.texture = CursorResmi;
				
				SeciliGorev = VSeciliGorev4;
				SeciliSehir = VSeciliSehir4;
				SeciliMesafe = VSeciliMesafe4;
				SeciliPara = VSeciliPara4;
				GeceGunduz = VGeceGunduz4;
				HavaDurumu = VHavaDurumu4;
				
				SehreGit();
				break;
			}
			// Loads scene build index 0 right away. The static Secili and V* fields keep whatever
			// they held.
			case "CancelBn":
			{
				Application.LoadLevel(0);
				break;
			}
			// Starts with whatever the Secili fields hold now: the last clicked slot, or slot 1
			// from Start if none was clicked.
			case "StartGame":
			{
				LoadingIndicator.enabled = true;
				StartText.enabled = false;
				CancelText.enabled = false;
				
				// Blanks all four highlights, so this object needs the four cursor references and
				// Temiz assigned.
				CursorlariSil();
				
				// Application.LoadLevel blocks the frame it runs in. The wait lets frames render
				// first with the indicator shown and the texts hidden.
				yield return new WaitForSeconds(0.5f);
				
				// Loads scene build index 3; the Secili values go with it through their static
				// storage.
				Application.LoadLevel(3);
				break;
			}
		}
	}
	
	/// <summary>
	/// Puts Temiz on every slot cursor; called before a new highlight is set and when starting the
	/// game.
	/// </summary>
	public void CursorlariSil()
	{
		CursorLevel1.texture = Temiz;
		CursorLevel2.texture = Temiz;
		CursorLevel3.texture = Temiz;
		CursorLevel4.texture = Temiz;
	}
	
	/// <summary>
	/// Rolls offer slot 1 and writes each result twice: into the static V*1 field that clicks read,
	/// and into slot 1's widget that the player sees. A change to the task list, distance ranges,
	/// pay rate or weather set has to be repeated in the other three BolumOlustur methods.
	/// </summary>
	public void Level1BolumOlustur()
	{
		// Random.Range with int arguments leaves out the upper bound, so this gives 0 to 7, one
		// per case, each equally likely, and Mathf.Round has nothing to round. Adding a ninth task
		// means raising 8 to 9 as well as adding a case.
		int GorevOlustur = (int)Mathf.Round(Random.Range(0,8));
		
		switch(GorevOlustur)	//1.Level Gorev Olusturma
		{
			case 0:
			{
				Gorev1.texture = Kultur;
				// The stored task is the display text in the current language, so SeciliGorev ends
				// up holding either the English or the Turkish wording.
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "CULTURE TOUR";
				else
					VSeciliGorev1 = "KULTUR GEZISI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 1:
			{
				Gorev1.texture = Okul;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "SCHOOL TRIP";
				else
					VSeciliGorev1 = "OKUL GEZISI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 2:
			{
				Gorev1.texture = Seyahat;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "WORK TRAVEL";
				else
					VSeciliGorev1 = "IS SEYAHATI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 3:
			{
				Gorev1.texture = Bayram;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "FEAST HOLIDAY";
				else
					VSeciliGorev1 = "BAYRAM TATILI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 4:
			{
				Gorev1.texture = Futbol;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "SOCCER MATCH";
				else
					VSeciliGorev1 = "FUTBOL MACI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 5:
			{
				Gorev1.texture = Dugun;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "WEDDING CEREMONY";
				else
					VSeciliGorev1 = "DUGUN TORENI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 6:
			{
				Gorev1.texture = Cenaze;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "FUNERAL RITE";
				else
					VSeciliGorev1 = "CENAZE MERASIMI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
			case 7:
			{
				Gorev1.texture = Turist;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev1 = "TOURIST TRIP";
				else
					VSeciliGorev1 = "TURISTIK GEZI";
				
				GorevAdi1.text = VSeciliGorev1;
				break;
			}
		}
		
		// The upper bounds are exclusive. "Uzun" gives 15 to 20 km, "Normal" gives 8 to 15 km, and
		// any other value of MesafeUzunlugu, null included, gives 5 to 8 km. The ranges overlap at
		// 8 and 15.
		if(AnaMenu.MesafeUzunlugu == "Uzun")
			VSeciliMesafe1 = (int)Mathf.Round(Random.Range(15,21));
		else if(AnaMenu.MesafeUzunlugu == "Normal")
			VSeciliMesafe1 = (int)Mathf.Round(Random.Range(8,16));
		else
			VSeciliMesafe1 = (int)Mathf.Round(Random.Range(5,9));
			
		Mesafe1.text = VSeciliMesafe1 + " KM";
		
		// Pay is 70 per km. For example, 12 km gives 840 TL, and across all settings pay runs from
		// 350 TL at 5 km to 1400 TL at 20 km.
		VSeciliPara1 = VSeciliMesafe1 * 70;
		Para1.text = VSeciliPara1 + " TL";
		
		// Range(0,2) gives only 0 or 1, each half the time. Both values are whole numbers, so
		// comparing the float with 0 is exact.
		float GeceGunduzSans = Mathf.Round(Random.Range(0,2));
		
		if(GeceGunduzSans == 0)
		{
			GeceGunduz1.texture = Gece;
			VGeceGunduz1 = "Gece";
		}
		else
		{
			GeceGunduz1.texture = Gunduz;
			VGeceGunduz1 = "Gunduz";
		}
		
		// Gives 0 to 3, one per weather case. Case 0 stores "Normal" but shows the Temiz icon, so
		// the stored name and the texture name differ there.
		int HavaDurumuSans = (int)Mathf.Round(Random.Range(0,4));
		
		switch(HavaDurumuSans)
		{
			case 0:
				VHavaDurumu1 = "Normal";
				HavaDurumu1.texture = Temiz;
				break;
			case 1:
				VHavaDurumu1 = "Ruzgar";
				HavaDurumu1.texture = Ruzgar;
				break;
			case 2:
				VHavaDurumu1 = "Yagmur";
				HavaDurumu1.texture = Yagmur;
				break;
			case 3:
				VHavaDurumu1 = "Kar";
				HavaDurumu1.texture = Kar;
				break;
		}
	}
	
	/// <summary>
	/// Same steps as Level1BolumOlustur, for slot 2's widgets and V*2 fields.
	/// </summary>
	public void Level2BolumOlustur()
	{
		// Gives 0 to 7 with the exclusive upper bound, one per task case.
		int GorevOlustur = (int)Mathf.Round(Random.Range(0,8));
		
		switch(GorevOlustur)	//2.Level Gorev Olusturma
		{
			case 0:
			{	
				Gorev2.texture = Kultur;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "CULTURE TOUR";
				else
					VSeciliGorev2 = "KULTUR GEZISI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 1:
			{
				Gorev2.texture = Okul;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "SCHOOL TRIP";
				else
					VSeciliGorev2 = "OKUL GEZISI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 2:
			{
				Gorev2.texture = Seyahat;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "WORK TRAVEL";
				else
					VSeciliGorev2 = "IS SEYAHATI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 3:
			{
				Gorev2.texture = Bayram;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "FEAST HOLIDAY";
				else
					VSeciliGorev2 = "BAYRAM TATILI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 4:
			{
				Gorev2.texture = Futbol;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "SOCCER MATCH";
				else
					VSeciliGorev2 = "FUTBOL MACI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 5:
			{
				Gorev2.texture = Dugun;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "WEDDING CEREMONY";
				else
					VSeciliGorev2 = "DUGUN TORENI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 6:
			{
				Gorev2.texture = Cenaze;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "FUNERAL RITE";
				else
					VSeciliGorev2 = "CENAZE MERASIMI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
			case 7:
			{
				Gorev2.texture = Turist;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev2 = "TOURIST TRIP";
				else
					VSeciliGorev2 = "TURISTIK GEZI";
				
				GorevAdi2.text = VSeciliGorev2;
				break;
			}
		}
		
		// Same distance ranges as slot 1: 15 to 20, 8 to 15, or 5 to 8 km.
		if(AnaMenu.MesafeUzunlugu == "Uzun")
			VSeciliMesafe2 = (int)Mathf.Round(Random.Range(15,21));
		else if(AnaMenu.MesafeUzunlugu == "Normal")
			VSeciliMesafe2 = (int)Mathf.Round(Random.Range(8,16));
		else
			VSeciliMesafe2 = (int)Mathf.Round(Random.Range(5,9));
			
		Mesafe2.text = VSeciliMesafe2 + " KM";
		
		// 70 TL per km; 8 km gives 560 TL.
		VSeciliPara2 = VSeciliMesafe2 * 70;
		Para2.text = VSeciliPara2 + " TL";
		
		// 0 means night and 1 means day, half each.
		float GeceGunduzSans = Mathf.Round(Random.Range(0,2));
		
		if(GeceGunduzSans == 0)
		{
			GeceGunduz2.texture = Gece;
			VGeceGunduz2 = "Gece";
		}
		else
		{
			GeceGunduz2.texture = Gunduz;
			VGeceGunduz2 = "Gunduz";
		}
		
		// 0 to 3 picks Normal, Ruzgar, Yagmur or Kar.
		int HavaDurumuSans = (int)Mathf.Round(Random.Range(0,4));
		
		switch(HavaDurumuSans)
		{
			case 0:
				VHavaDurumu2 = "Normal";
				HavaDurumu2.texture = Temiz;
				break;
			case 1:
				VHavaDurumu2 = "Ruzgar";
				HavaDurumu2.texture = Ruzgar;
				break;
			case 2:
				VHavaDurumu2 = "Yagmur";
				HavaDurumu2.texture = Yagmur;
				break;
			case 3:
				VHavaDurumu2 = "Kar";
				HavaDurumu2.texture = Kar;
				break;
		}
	}
	
	/// <summary>
	/// Same steps as Level1BolumOlustur, for slot 3's widgets and V*3 fields.
	/// </summary>
	public void Level3BolumOlustur()
	{
		// Gives 0 to 7 with the exclusive upper bound, one per task case.
		int GorevOlustur = (int)Mathf.Round(Random.Range(0,8));
		
		switch(GorevOlustur)	//3.Level Gorev Olusturma
		{
			case 0:
			{
				Gorev3.texture = Kultur;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "CULTURE TOUR";
				else
					VSeciliGorev3 = "KULTUR GEZISI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 1:
			{
				Gorev3.texture = Okul;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "SCHOOL TRIP";
				else
					VSeciliGorev3 = "OKUL GEZISI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 2:
			{
				Gorev3.texture = Seyahat;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "WORK TRAVEL";
				else
					VSeciliGorev3 = "IS SEYAHATI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 3:
			{
				Gorev3.texture = Bayram;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "FEAST HOLIDAY";
				else
					VSeciliGorev3 = "BAYRAM TATILI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 4:
			{
				Gorev3.texture = Futbol;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "SOCCER MATCH";
				else
					VSeciliGorev3 = "FUTBOL MACI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 5:
			{
				Gorev3.texture = Dugun;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "WEDDING CEREMONY";
				else
					VSeciliGorev3 = "DUGUN TORENI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 6:
			{
				Gorev3.texture = Cenaze;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "FUNERAL RITE";
				else
					VSeciliGorev3 = "CENAZE MERASIMI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
			case 7:
			{
				Gorev3.texture = Turist;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev3 = "TOURIST TRIP";
				else
					VSeciliGorev3 = "TURISTIK GEZI";
				
				GorevAdi3.text = VSeciliGorev3;
				break;
			}
		}
		
		// Same distance ranges as slot 1: 15 to 20, 8 to 15, or 5 to 8 km.
		if(AnaMenu.MesafeUzunlugu == "Uzun")
			VSeciliMesafe3 = (int)Mathf.Round(Random.Range(15,21));
		else if(AnaMenu.MesafeUzunlugu == "Normal")
			VSeciliMesafe3 = (int)Mathf.Round(Random.Range(8,16));
		else
			VSeciliMesafe3 = (int)Mathf.Round(Random.Range(5,9));
			
		Mesafe3.text = VSeciliMesafe3 + " KM";
		
		// 70 TL per km; 20 km gives 1400 TL.
		VSeciliPara3 = VSeciliMesafe3 * 70;
		Para3.text = VSeciliPara3 + " TL";
		
		// 0 means night and 1 means day, half each.
		float GeceGunduzSans = Mathf.Round(Random.Range(0,2));
		
		if(GeceGunduzSans == 0)
		{
			GeceGunduz3.texture = Gece;
			VGeceGunduz3 = "Gece";
		}
		else
		{
			GeceGunduz3.texture = Gunduz;
			VGeceGunduz3 = "Gunduz";
		}
		
		// 0 to 3 picks Normal, Ruzgar, Yagmur or Kar.
		int HavaDurumuSans = (int)Mathf.Round(Random.Range(0,4));
		
		switch(HavaDurumuSans)
		{
			case 0:
				VHavaDurumu3 = "Normal";
				HavaDurumu3.texture = Temiz;
				break;
			case 1:
				VHavaDurumu3 = "Ruzgar";
				HavaDurumu3.texture = Ruzgar;
				break;
			case 2:
				VHavaDurumu3 = "Yagmur";
				HavaDurumu3.texture = Yagmur;
				break;
			case 3:
				VHavaDurumu3 = "Kar";
				HavaDurumu3.texture = Kar;
				break;
		}
	}
	
	/// <summary>
	/// Same steps as Level1BolumOlustur, for slot 4's widgets and V*4 fields.
	/// </summary>
	public void Level4BolumOlustur()
	{
		// Gives 0 to 7 with the exclusive upper bound, one per task case.
		int GorevOlustur = (int)Mathf.Round(Random.Range(0,8));
		
		switch(GorevOlustur)	//4.Level Gorev Olusturma
		{
			case 0:
			{
				Gorev4.texture = Kultur;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "CULTURE TOUR";
				else
					VSeciliGorev4 = "KULTUR GEZISI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 1:
			{
				Gorev4.texture = Okul;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "SCHOOL TRIP";
				else
					VSeciliGorev4 = "OKUL GEZISI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 2:
			{
				Gorev4.texture = Seyahat;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "WORK TRAVEL";
				else
					VSeciliGorev4 = "IS SEYAHATI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 3:
			{
				Gorev4.texture = Bayram;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "FEAST HOLIDAY";
				else
					VSeciliGorev4 = "BAYRAM TATILI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 4:
			{
				Gorev4.texture = Futbol;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "SOCCER MATCH";
				else
					VSeciliGorev4 = "FUTBOL MACI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 5:
			{
				Gorev4.texture = Dugun;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "WEDDING CEREMONY";
				else
					VSeciliGorev4 = "DUGUN TORENI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 6:
			{
				Gorev4.texture = Cenaze;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "FUNERAL RITE";
				else
					VSeciliGorev4 = "CENAZE MERASIMI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
			case 7:
			{
				Gorev4.texture = Turist;
				if(AnaMenu.WLanguage == "English")
					VSeciliGorev4 = "TOURIST TRIP";
				else
					VSeciliGorev4 = "TURISTIK GEZI";
				
				GorevAdi4.text = VSeciliGorev4;
				break;
			}
		}
		
		// Same distance ranges as slot 1: 15 to 20, 8 to 15, or 5 to 8 km.
		if(AnaMenu.MesafeUzunlugu == "Uzun")
			VSeciliMesafe4 = (int)Mathf.Round(Random.Range(15,21));
		else if(AnaMenu.MesafeUzunlugu == "Normal")
			VSeciliMesafe4 = (int)Mathf.Round(Random.Range(8,16));
		else
			VSeciliMesafe4 = (int)Mathf.Round(Random.Range(5,9));
			
		Mesafe4.text = VSeciliMesafe4 + " KM";
		
		// 70 TL per km; 5 km gives 350 TL.
		VSeciliPara4 = VSeciliMesafe4 * 70;
		Para4.text = VSeciliPara4 + " TL";
		
		// 0 means night and 1 means day, half each.
		float GeceGunduzSans = Mathf.Round(Random.Range(0,2));
		
		if(GeceGunduzSans == 0)
		{
			GeceGunduz4.texture = Gece;
			VGeceGunduz4 = "Gece";
		}
		else
		{
			GeceGunduz4.texture = Gunduz;
			VGeceGunduz4 = "Gunduz";
		}
		
		// 0 to 3 picks Normal, Ruzgar, Yagmur or Kar.
		int HavaDurumuSans = (int)Mathf.Round(Random.Range(0,4));
		
		switch(HavaDurumuSans)
		{
			case 0:
				VHavaDurumu4 = "Normal";
				HavaDurumu4.texture = Temiz;
				break;
			case 1:
				VHavaDurumu4 = "Ruzgar";
				HavaDurumu4.texture = Ruzgar;
				break;
			case 2:
				VHavaDurumu4 = "Yagmur";
				HavaDurumu4.texture = Yagmur;
				break;
			case 3:
				VHavaDurumu4 = "Kar";
				HavaDurumu4.texture = Kar;
				break;
		}
	}
	
	/// <summary>
	/// Picks slot 1's city and shows it. Each name here must match a case label in SehreGit letter
	/// for letter, or choosing this slot leaves the map unmoved.
	/// </summary>
	public void SehirSec1()
	{
		// Range(0,30) gives 0 to 29, which covers all 30 cases, each equally likely. Adding a city
		// means raising 30 and adding a matching case in SehreGit.
		int SehirSans = (int)Mathf.Round(Random.Range(0,30));
		
		switch(SehirSans)
		{
			case 0:
				VSeciliSehir1 = "ISTANBUL";
				Sehir1.text = VSeciliSehir1;
				break;
			case 1:
				VSeciliSehir1 = "CANAKKALE";
				Sehir1.text = VSeciliSehir1;
				break;
			case 2:
				VSeciliSehir1 = "BURSA";
				Sehir1.text = VSeciliSehir1;
				break;
			case 3:
				VSeciliSehir1 = "IZMIR";
				Sehir1.text = VSeciliSehir1;
				break;
			case 4:
				VSeciliSehir1 = "AYDIN";
				Sehir1.text = VSeciliSehir1;
				break;
			case 5:
				VSeciliSehir1 = "DENIZLI";
				Sehir1.text = VSeciliSehir1;
				break;
			case 6:
				VSeciliSehir1 = "ANTALYA";
				Sehir1.text = VSeciliSehir1;
				break;
			case 7:
				// The dot in this name is part of the key; SehreGit matches the same dotted
				// spelling.
				VSeciliSehir1 = "KON.AKSEHIR";
				Sehir1.text = VSeciliSehir1;
				break;
			case 8:
				VSeciliSehir1 = "KUTAHYA";
				Sehir1.text = VSeciliSehir1;
				break;
			case 9:
				VSeciliSehir1 = "ANKARA";
				Sehir1.text = VSeciliSehir1;
				break;
			case 10:
				VSeciliSehir1 = "KONYA";
				Sehir1.text = VSeciliSehir1;
				break;
			case 11:
				VSeciliSehir1 = "NIGDE";
				Sehir1.text = VSeciliSehir1;
				break;
			case 12:
				VSeciliSehir1 = "HATAY";
				Sehir1.text = VSeciliSehir1;
				break;
			case 13:
				VSeciliSehir1 = "ADIYAMAN";
				Sehir1.text = VSeciliSehir1;
				break;
			case 14:
				VSeciliSehir1 = "SIVAS";
				Sehir1.text = VSeciliSehir1;
				break;
			case 15:
				VSeciliSehir1 = "TRABZON";
				Sehir1.text = VSeciliSehir1;
				break;
			case 16:
				VSeciliSehir1 = "ARTVIN";
				Sehir1.text = VSeciliSehir1;
				break;
			case 17:
				VSeciliSehir1 = "GUMUSHANE";
				Sehir1.text = VSeciliSehir1;
				break;
			case 18:
				VSeciliSehir1 = "AGRI";
				Sehir1.text = VSeciliSehir1;
				break;
			case 19:
				VSeciliSehir1 = "ERZURUM";
				Sehir1.text = VSeciliSehir1;
				break;
			case 20:
				VSeciliSehir1 = "ERZINCAN";
				Sehir1.text = VSeciliSehir1;
				break;
			case 21:
				VSeciliSehir1 = "VAN";
				Sehir1.text = VSeciliSehir1;
				break;
			case 22:
				VSeciliSehir1 = "HAKKARI";
				Sehir1.text = VSeciliSehir1;
				break;
			case 23:
				VSeciliSehir1 = "MARDIN";
				Sehir1.text = VSeciliSehir1;
				break;
			case 24:
				VSeciliSehir1 = "YOZGAT";
				Sehir1.text = VSeciliSehir1;
				break;
			case 25:
				VSeciliSehir1 = "DIYARBAKIR";
				Sehir1.text = VSeciliSehir1;
				break;
			case 26:
				VSeciliSehir1 = "KASTAMONU";
				Sehir1.text = VSeciliSehir1;
				break;
			case 27:
				VSeciliSehir1 = "KARS";
				Sehir1.text = VSeciliSehir1;
				break;
			case 28:
				VSeciliSehir1 = "KAYSERI";
				Sehir1.text = VSeciliSehir1;
				break;
			case 29:
				VSeciliSehir1 = "ADANA";
				Sehir1.text = VSeciliSehir1;
				break;
		}
	}
	
	/// <summary>
	/// Same 30-name list as SehirSec1, for slot 2; the names must stay in step with SehreGit's
	/// cases.
	/// </summary>
	public void SehirSec2()
	{
		// Gives 0 to 29, one per city case.
		int SehirSans = (int)Mathf.Round(Random.Range(0,30));
		
		switch(SehirSans)
		{
			case 0:
				VSeciliSehir2 = "ISTANBUL";
				Sehir2.text = VSeciliSehir2;
				break;
			case 1:
				VSeciliSehir2 = "CANAKKALE";
				Sehir2.text = VSeciliSehir2;
				break;
			case 2:
				VSeciliSehir2 = "BURSA";
				Sehir2.text = VSeciliSehir2;
				break;
			case 3:
				VSeciliSehir2 = "IZMIR";
				Sehir2.text = VSeciliSehir2;
				break;
			case 4:
				VSeciliSehir2 = "AYDIN";
				Sehir2.text = VSeciliSehir2;
				break;
			case 5:
				VSeciliSehir2 = "DENIZLI";
				Sehir2.text = VSeciliSehir2;
				break;
			case 6:
				VSeciliSehir2 = "ANTALYA";
				Sehir2.text = VSeciliSehir2;
				break;
			case 7:
				VSeciliSehir2 = "KON.AKSEHIR";
				Sehir2.text = VSeciliSehir2;
				break;
			case 8:
				VSeciliSehir2 = "KUTAHYA";
				Sehir2.text = VSeciliSehir2;
				break;
			case 9:
				VSeciliSehir2 = "ANKARA";
				Sehir2.text = VSeciliSehir2;
				break;
			case 10:
				VSeciliSehir2 = "KONYA";
				Sehir2.text = VSeciliSehir2;
				break;
			case 11:
				VSeciliSehir2 = "NIGDE";
				Sehir2.text = VSeciliSehir2;
				break;
			case 12:
				VSeciliSehir2 = "HATAY";
				Sehir2.text = VSeciliSehir2;
				break;
			case 13:
				VSeciliSehir2 = "ADIYAMAN";
				Sehir2.text = VSeciliSehir2;
				break;
			case 14:
				VSeciliSehir2 = "SIVAS";
				Sehir2.text = VSeciliSehir2;
				break;
			case 15:
				VSeciliSehir2 = "TRABZON";
				Sehir2.text = VSeciliSehir2;
				break;
			case 16:
				VSeciliSehir2 = "ARTVIN";
				Sehir2.text = VSeciliSehir2;
				break;
			case 17:
				VSeciliSehir2 = "GUMUSHANE";
				Sehir2.text = VSeciliSehir2;
				break;
			case 18:
				VSeciliSehir2 = "AGRI";
				Sehir2.text = VSeciliSehir2;
				break;
			case 19:
				VSeciliSehir2 = "ERZURUM";
				Sehir2.text = VSeciliSehir2;
				break;
			case 20:
				VSeciliSehir2 = "ERZINCAN";
				Sehir2.text = VSeciliSehir2;
				break;
			case 21:
				VSeciliSehir2 = "VAN";
				Sehir2.text = VSeciliSehir2;
				break;
			case 22:
				VSeciliSehir2 = "HAKKARI";
				Sehir2.text = VSeciliSehir2;
				break;
			case 23:
				VSeciliSehir2 = "MARDIN";
				Sehir2.text = VSeciliSehir2;
				break;
			case 24:
				VSeciliSehir2 = "YOZGAT";
				Sehir2.text = VSeciliSehir2;
				break;
			case 25:
				VSeciliSehir2 = "DIYARBAKIR";
				Sehir2.text = VSeciliSehir2;
				break;
			case 26:
				VSeciliSehir2 = "KASTAMONU";
				Sehir2.text = VSeciliSehir2;
				break;
			case 27:
				VSeciliSehir2 = "KARS";
				Sehir2.text = VSeciliSehir2;
				break;
			case 28:
				VSeciliSehir2 = "KAYSERI";
				Sehir2.text = VSeciliSehir2;
				break;
			case 29:
				VSeciliSehir2 = "ADANA";
				Sehir2.text = VSeciliSehir2;
				break;
		}
	}
	
	/// <summary>
	/// Same 30-name list as SehirSec1, for slot 3; the names must stay in step with SehreGit's
	/// cases.
	/// </summary>
	public void SehirSec3()
	{
		// Gives 0 to 29, one per city case.
		int SehirSans = (int)Mathf.Round(Random.Range(0,30));
		
		switch(SehirSans)
		{
			case 0:
				VSeciliSehir3 = "ISTANBUL";
				Sehir3.text = VSeciliSehir3;
				break;
			case 1:
				VSeciliSehir3 = "CANAKKALE";
				Sehir3.text = VSeciliSehir3;
				break;
			case 2:
				VSeciliSehir3 = "BURSA";
				Sehir3.text = VSeciliSehir3;
				break;
			case 3:
				VSeciliSehir3 = "IZMIR";
				Sehir3.text = VSeciliSehir3;
				break;
			case 4:
				VSeciliSehir3 = "AYDIN";
				Sehir3.text = VSeciliSehir3;
				break;
			case 5:
				VSeciliSehir3 = "DENIZLI";
				Sehir3.text = VSeciliSehir3;
				break;
			case 6:
				VSeciliSehir3 = "ANTALYA";
				Sehir3.text = VSeciliSehir3;
				break;
			case 7:
				VSeciliSehir3 = "KON.AKSEHIR";
				Sehir3.text = VSeciliSehir3;
				break;
			case 8:
				VSeciliSehir3 = "KUTAHYA";
				Sehir3.text = VSeciliSehir3;
				break;
			case 9:
				VSeciliSehir3 = "ANKARA";
				Sehir3.text = VSeciliSehir3;
				break;
			case 10:
				VSeciliSehir3 = "KONYA";
				Sehir3.text = VSeciliSehir3;
				break;
			case 11:
				VSeciliSehir3 = "NIGDE";
				Sehir3.text = VSeciliSehir3;
				break;
			case 12:
				VSeciliSehir3 = "HATAY";
				Sehir3.text = VSeciliSehir3;
				break;
			case 13:
				VSeciliSehir3 = "ADIYAMAN";
				Sehir3.text = VSeciliSehir3;
				break;
			case 14:
				VSeciliSehir3 = "SIVAS";
				Sehir3.text = VSeciliSehir3;
				break;
			case 15:
				VSeciliSehir3 = "TRABZON";
				Sehir3.text = VSeciliSehir3;
				break;
			case 16:
				VSeciliSehir3 = "ARTVIN";
				Sehir3.text = VSeciliSehir3;
				break;
			case 17:
				VSeciliSehir3 = "GUMUSHANE";
				Sehir3.text = VSeciliSehir3;
				break;
			case 18:
				VSeciliSehir3 = "AGRI";
				Sehir3.text = VSeciliSehir3;
				break;
			case 19:
				VSeciliSehir3 = "ERZURUM";
				Sehir3.text = VSeciliSehir3;
				break;
			case 20:
				VSeciliSehir3 = "ERZINCAN";
				Sehir3.text = VSeciliSehir3;
				break;
			case 21:
				VSeciliSehir3 = "VAN";
				Sehir3.text = VSeciliSehir3;
				break;
			case 22:
				VSeciliSehir3 = "HAKKARI";
				Sehir3.text = VSeciliSehir3;
				break;
			case 23:
				VSeciliSehir3 = "MARDIN";
				Sehir3.text = VSeciliSehir3;
				break;
			case 24:
				VSeciliSehir3 = "YOZGAT";
				Sehir3.text = VSeciliSehir3;
				break;
			case 25:
				VSeciliSehir3 = "DIYARBAKIR";
				Sehir3.text = VSeciliSehir3;
				break;
			case 26:
				VSeciliSehir3 = "KASTAMONU";
				Sehir3.text = VSeciliSehir3;
				break;
			case 27:
				VSeciliSehir3 = "KARS";
				Sehir3.text = VSeciliSehir3;
				break;
			case 28:
				VSeciliSehir3 = "KAYSERI";
				Sehir3.text = VSeciliSehir3;
				break;
			case 29:
				VSeciliSehir3 = "ADANA";
				Sehir3.text = VSeciliSehir3;
				break;
		}
	}
	
	/// <summary>
	/// Same 30-name list as SehirSec1, for slot 4; the names must stay in step with SehreGit's
	/// cases.
	/// </summary>
	public void SehirSec4()
	{
		// Gives 0 to 29, one per city case.
		int SehirSans = (int)Mathf.Round(Random.Range(0,30));
		
		switch(SehirSans)
		{
			case 0:
				VSeciliSehir4 = "ISTANBUL";
				Sehir4.text = VSeciliSehir4;
				break;
			case 1:
				VSeciliSehir4 = "CANAKKALE";
				Sehir4.text = VSeciliSehir4;
				break;
			case 2:
				VSeciliSehir4 = "BURSA";
				Sehir4.text = VSeciliSehir4;
				break;
			case 3:
				VSeciliSehir4 = "IZMIR";
				Sehir4.text = VSeciliSehir4;
				break;
			case 4:
				VSeciliSehir4 = "AYDIN";
				Sehir4.text = VSeciliSehir4;
				break;
			case 5:
				VSeciliSehir4 = "DENIZLI";
				Sehir4.text = VSeciliSehir4;
				break;
			case 6:
				VSeciliSehir4 = "ANTALYA";
				Sehir4.text = VSeciliSehir4;
				break;
			case 7:
				VSeciliSehir4 = "KON.AKSEHIR";
				Sehir4.text = VSeciliSehir4;
				break;
			case 8:
				VSeciliSehir4 = "KUTAHYA";
				Sehir4.text = VSeciliSehir4;
				break;
			case 9:
				VSeciliSehir4 = "ANKARA";
				Sehir4.text = VSeciliSehir4;
				break;
			case 10:
				VSeciliSehir4 = "KONYA";
				Sehir4.text = VSeciliSehir4;
				break;
			case 11:
				VSeciliSehir4 = "NIGDE";
				Sehir4.text = VSeciliSehir4;
				break;
			case 12:
				VSeciliSehir4 = "HATAY";
				Sehir4.text = VSeciliSehir4;
				break;
			case 13:
				VSeciliSehir4 = "ADIYAMAN";
				Sehir4.text = VSeciliSehir4;
				break;
			case 14:
				VSeciliSehir4 = "SIVAS";
				Sehir4.text = VSeciliSehir4;
				break;
			case 15:
				VSeciliSehir4 = "TRABZON";
				Sehir4.text = VSeciliSehir4;
				break;
			case 16:
				VSeciliSehir4 = "ARTVIN";
				Sehir4.text = VSeciliSehir4;
				break;
			case 17:
				VSeciliSehir4 = "GUMUSHANE";
				Sehir4.text = VSeciliSehir4;
				break;
			case 18:
				VSeciliSehir4 = "AGRI";
				Sehir4.text = VSeciliSehir4;
				break;
			case 19:
				VSeciliSehir4 = "ERZURUM";
				Sehir4.text = VSeciliSehir4;
				break;
			case 20:
				VSeciliSehir4 = "ERZINCAN";
				Sehir4.text = VSeciliSehir4;
				break;
			case 21:
				VSeciliSehir4 = "VAN";
				Sehir4.text = VSeciliSehir4;
				break;
			case 22:
				VSeciliSehir4 = "HAKKARI";
				Sehir4.text = VSeciliSehir4;
				break;
			case 23:
				VSeciliSehir4 = "MARDIN";
				Sehir4.text = VSeciliSehir4;
				break;
			case 24:
				VSeciliSehir4 = "YOZGAT";
				Sehir4.text = VSeciliSehir4;
				break;
			case 25:
				VSeciliSehir4 = "DIYARBAKIR";
				Sehir4.text = VSeciliSehir4;
				break;
			case 26:
				VSeciliSehir4 = "KASTAMONU";
				Sehir4.text = VSeciliSehir4;
				break;
			case 27:
				VSeciliSehir4 = "KARS";
				Sehir4.text = VSeciliSehir4;
				break;
			case 28:
				VSeciliSehir4 = "KAYSERI";
				Sehir4.text = VSeciliSehir4;
				break;
			case 29:
				VSeciliSehir4 = "ADANA";
				Sehir4.text = VSeciliSehir4;
				break;
		}
	}

	/// <summary>
	/// Sets the map image's x and y to a fixed pair for SeciliSehir and leaves z as it is. It reads
	/// the shared selection rather than a slot, so the Secili fields must be filled in before the
	/// call. A name that matches no case, null included, leaves the map where it was without an
	/// error.
	/// </summary>
	public void SehreGit()
	{
		switch(SeciliSehir)
		{
			case "ISTANBUL":
			{
				// transform.position returns a Vector3 value, so one axis is changed on a local
				// copy and the whole vector is written back. The second read picks up the new x,
				// so both axes stick. For ISTANBUL the map ends at (1.75, -0.22, old z).
				float istanbulX = 1.75f;
				Vector3 positionX = HaritaResmi.transform.position;
				positionX.x = istanbulX;
				HaritaResmi.transform.position = positionX;

				float istanbulY = -0.22f;
				Vector3 positionY = HaritaResmi.transform.position;
				positionY.y = istanbulY;
				HaritaResmi.transform.position = positionY;
				break;
			}
			case "CANAKKALE":
			{
				// The x and y constants are tied to where each city lies on the map texture, so a
				// new map image means revising every pair.
				float canakkaleX = 2.04f;
				Vector3 positionX2 = HaritaResmi.transform.position;
				positionX2.x = canakkaleX;
				HaritaResmi.transform.position = positionX2;
				
				float canakkaleY = 0.12f;
				Vector3 positionY2 = HaritaResmi.transform.position;
				positionY2.y = canakkaleY;
				HaritaResmi.transform.position = positionY2;
				break;
			}
			case "BURSA":
			{
				float bursaX = 1.72f;
				Vector3 positionX3 = HaritaResmi.transform.position;
				positionX3.x = bursaX;
				HaritaResmi.transform.position = positionX3;
				
				float bursaY = 0.2f;
				Vector3 positionY3 = HaritaResmi.transform.position;
				positionY3.y = bursaY;
				HaritaResmi.transform.position = positionY3;
				break;
			}
			case "IZMIR":
			{
				float izmirX = 1.99f;
				Vector3 positionX4 = HaritaResmi.transform.position;
				positionX4.x = izmirX;
				HaritaResmi.transform.position = positionX4;
				
				float izmirY = 0.54f;
				Vector3 positionY4 = HaritaResmi.transform.position;
				positionY4.y = izmirY;
				HaritaResmi.transform.position = positionY4;
				break;
			}
			case "AYDIN":
			{
				float aydinX = 1.9f;
				Vector3 positionX5 = HaritaResmi.transform.position;
				positionX5.x = aydinX;
				HaritaResmi.transform.position = positionX5;
				
				float aydinY = 0.77f;
				Vector3 positionY5 = HaritaResmi.transform.position;
				positionY5.y = aydinY;
				HaritaResmi.transform.position = positionY5;
				break;
			}
			case "DENIZLI":
			{
				float denizliX = 1.73f;
				Vector3 positionX6 = HaritaResmi.transform.position;
				positionX6.x = denizliX;
				HaritaResmi.transform.position = positionX6;
				
				float denizliY = 0.71f;
				Vector3 positionY6 = HaritaResmi.transform.position;
				positionY6.y = denizliY;
				HaritaResmi.transform.position = positionY6;
				break;
			}
			case "ANTALYA":
			{
				float antalyaX = 1.5f;
				Vector3 positionX7 = HaritaResmi.transform.position;
				positionX7.x = antalyaX;
				HaritaResmi.transform.position = positionX7;
				
				float antalyaY = 1.06f;
				Vector3 positionY7 = HaritaResmi.transform.position;
				positionY7.y = antalyaY;
				HaritaResmi.transform.position = positionY7;
				break;
			}
			case "KON.AKSEHIR":
			{
				float konaksehirX = 1.32f;
				Vector3 positionX8 = HaritaResmi.transform.position;
				positionX8.x = konaksehirX;
				HaritaResmi.transform.position = positionX8;
				
				float konaksehirY = 0.55f;
				Vector3 positionY8 = HaritaResmi.transform.position;
				positionY8.y = konaksehirY;
				HaritaResmi.transform.position = positionY8;
				break;
			}
			case "KUTAHYA":
			{
				float kutahyaX = 1.56f;
				Vector3 positionX9 = HaritaResmi.transform.position;
				positionX9.x = kutahyaX;
				HaritaResmi.transform.position = positionX9;
				
				float kutahyaY = 0.4f;
				Vector3 positionY9 = HaritaResmi.transform.position;
				positionY9.y = kutahyaY;
				HaritaResmi.transform.position = positionY9;
				break;
			}
			case "ANKARA":
			{
				float ankaraX = 1.18f;
				Vector3 positionX10 = HaritaResmi.transform.position;
				positionX10.x = ankaraX;
				HaritaResmi.transform.position = positionX10;
				
				float ankaraY = 0.14f;
				Vector3 positionY10 = HaritaResmi.transform.position;
				positionY10.y = ankaraY;
				HaritaResmi.transform.position = positionY10;
				break;
			}
			case "KONYA":
			{
				float konyaX = 1.2f;
				Vector3 positionX11 = HaritaResmi.transform.position;
				positionX11.x = konyaX;
				HaritaResmi.transform.position = positionX11;
				
				float konyaY = 0.77f;
				Vector3 positionY11 = HaritaResmi.transform.position;
				positionY11.y = konyaY;
				HaritaResmi.transform.position = positionY11;
				break;
			}
			case "NIGDE":
			{
				float nigdeX = 0.92f;
				Vector3 positionX12 = HaritaResmi.transform.position;
				positionX12.x = nigdeX;
				HaritaResmi.transform.position = positionX12;
				
				float nigdeY = 0.73f;
				Vector3 positionY12 = HaritaResmi.transform.position;
				positionY12.y = nigdeY;
				HaritaResmi.transform.position = positionY12;
				break;
			}
			case "HATAY":
			{
				float hataylX = 0.66f;
				Vector3 positionX13 = HaritaResmi.transform.position;
				positionX13.x = hataylX;
				HaritaResmi.transform.position = positionX13;
				
				float hataylY = 1.27f;
				Vector3 positionY13 = HaritaResmi.transform.position;
				positionY13.y = hataylY;
				HaritaResmi.transform.position = positionY13;
				break;
			}
			case "ADIYAMAN":
			{
				float adiyamanX = 0.39f;
				Vector3 positionX14 = HaritaResmi.transform.position;
				positionX14.x = adiyamanX;
				HaritaResmi.transform.position = positionX14;
				
				float adiyamanY = 0.81f;
				Vector3 positionY14 = HaritaResmi.transform.position;
				positionY14.y = adiyamanY;
				HaritaResmi.transform.position = positionY14;
				break;
			}
			case "SIVAS":
			{
				float sivasX = 0.5f;
				Vector3 positionX15 = HaritaResmi.transform.position;
				positionX15.x = sivasX;
				HaritaResmi.transform.position = positionX15;
				
				float sivasY = 0.33f;
				Vector3 positionY15 = HaritaResmi.transform.position;
				positionY15.y = sivasY;
				HaritaResmi.transform.position = positionY15;
				break;
			}
			case "TRABZON":
			{
				float trabzonX = 0.26f;
				Vector3 positionX16 = HaritaResmi.transform.position;
				positionX16.x = trabzonX;
				HaritaResmi.transform.position = positionX16;
				
				float trabzonY = -0.13f;
				Vector3 positionY16 = HaritaResmi.transform.position;
				positionY16.y = trabzonY;
				HaritaResmi.transform.position = positionY16;
				break;
			}
			case "ARTVIN":
			{
				// Cities in the east of the list, such as ARTVIN, AGRI, VAN, HAKKARI and KARS, get
				// x values below zero, while western ones like IZMIR reach about 2.
				float artvinX = -0.06f;
				Vector3 positionX17 = HaritaResmi.transform.position;
				positionX17.x = artvinX;
				HaritaResmi.transform.position = positionX17;
				
				float artvinY = -0.15f;
				Vector3 positionY17 = HaritaResmi.transform.position;
				positionY17.y = artvinY;
				HaritaResmi.transform.position = positionY17;
				break;
			}
			case "GUMUSHANE":
			{
				float gumushaneX = 0.18f;
				Vector3 positionX18 = HaritaResmi.transform.position;
				positionX18.x = gumushaneX;
				HaritaResmi.transform.position = positionX18;
				
				float gumushaneY = 0.04f;
				Vector3 positionY18 = HaritaResmi.transform.position;
				positionY18.y = gumushaneY;
				HaritaResmi.transform.position = positionY18;
				break;
			}
			case "AGRI":
			{
				float agriX = -0.26f;
				Vector3 positionX19 = HaritaResmi.transform.position;
				positionX19.x = agriX;
				HaritaResmi.transform.position = positionX19;
				
				float agriY = 0.26f;
				Vector3 positionY19 = HaritaResmi.transform.position;
				positionY19.y = agriY;
				HaritaResmi.transform.position = positionY19;
				break;
			}
			case "ERZURUM":
			{
				float erzurumX = -0.04f;
				Vector3 positionX20 = HaritaResmi.transform.position;
				positionX20.x = erzurumX;
				HaritaResmi.transform.position = positionX20;
				
				float erzurumY = 0.23f;
				Vector3 positionY20 = HaritaResmi.transform.position;
				positionY20.y = erzurumY;
				HaritaResmi.transform.position = positionY20;
				break;
			}
			case "ERZINCAN":
			{
				float erzincanX = 0.2f;
				Vector3 positionX21 = HaritaResmi.transform.position;
				positionX21.x = erzincanX;
				HaritaResmi.transform.position = positionX21;
				
				float erzincanY = 0.26f;
				Vector3 positionY21 = HaritaResmi.transform.position;
				positionY21.y = erzincanY;
				HaritaResmi.transform.position = positionY21;
				break;
			}
			case "VAN":
			{
				float vanX = -0.35f;
				Vector3 positionX22 = HaritaResmi.transform.position;
				positionX22.x = vanX;
				HaritaResmi.transform.position = positionX22;
				
				float vanY = 0.51f;
				Vector3 positionY22 = HaritaResmi.transform.position;
				positionY22.y = vanY;
				HaritaResmi.transform.position = positionY22;
				break;
			}
			case "HAKKARI":
			{
				float hakkariX = -0.5f;
				Vector3 positionX23 = HaritaResmi.transform.position;
				positionX23.x = hakkariX;
				HaritaResmi.transform.position = positionX23;
				
				float hakkariY = 0.81f;
				Vector3 positionY23 = HaritaResmi.transform.position;
				positionY23.y = hakkariY;
				HaritaResmi.transform.position = positionY23;
				break;
			}
			case "MARDIN":
			{
				float mardinX = 0.04f;
				Vector3 positionX24 = HaritaResmi.transform.position;
				positionX24.x = mardinX;
				HaritaResmi.transform.position = positionX24;
				
				float mardinY = 0.9f;
				Vector3 positionY24 = HaritaResmi.transform.position;
				positionY24.y = mardinY;
				HaritaResmi.transform.position = positionY24;
				break;
			}
			case "YOZGAT":
			{
				float yozgatX = 0.89f;
				Vector3 positionX25 = HaritaResmi.transform.position;
				positionX25.x = yozgatX;
				HaritaResmi.transform.position = positionX25;
				
				float yozgatY = 0.26f;
				Vector3 positionY25 = HaritaResmi.transform.position;
				positionY25.y = yozgatY;
				HaritaResmi.transform.position = positionY25;
				break;
			}
			case "DIYARBAKIR":
			{
				float diyarbakirX = 0.11f;
				Vector3 positionX26 = HaritaResmi.transform.position;
				positionX26.x = diyarbakirX;
				HaritaResmi.transform.position = positionX26;
				
				float diyarbakirY = 0.72f;
				Vector3 positionY26 = HaritaResmi.transform.position;
				positionY26.y = diyarbakirY;
				HaritaResmi.transform.position = positionY26;
				break;
			}
			case "KASTAMONU":
			{
				float kastamonuX = 1.06f;
				Vector3 positionX27 = HaritaResmi.transform.position;
				positionX27.x = kastamonuX;
				HaritaResmi.transform.position = positionX27;
				
				float kastamonuY = -0.21f;
				Vector3 positionY27 = HaritaResmi.transform.position;
				positionY27.y = kastamonuY;
				HaritaResmi.transform.position = positionY27;
				break;
			}
			case "KARS":
			{
				float karsX = -0.29f;
				Vector3 positionX28 = HaritaResmi.transform.position;
				positionX28.x = karsX;
				HaritaResmi.transform.position = positionX28;
				
				float karsY = -0.02f;
				Vector3 positionY28 = HaritaResmi.transform.position;
				positionY28.y = karsY;
				HaritaResmi.transform.position = positionY28;
				break;
			}
			case "KAYSERI":
			{
				float kayseriX = 0.75f;
				Vector3 positionX29 = HaritaResmi.transform.position;
				positionX29.x = kayseriX;
				HaritaResmi.transform.position = positionX29;
				
				float kayseriY = 0.53f;
				Vector3 positionY29 = HaritaResmi.transform.position;
				positionY29.y = kayseriY;
				HaritaResmi.transform.position = positionY29;
				break;
			}
			// Last of the 30 cases; it matches case 29 of the SehirSec methods.
			case "ADANA":
			{
				float adanaX = 0.82f;
				Vector3 positionX30 = HaritaResmi.transform.position;
				positionX30.x = adanaX;
				HaritaResmi.transform.position = positionX30;
				
				float adanaY = 0.93f;
				Vector3 positionY30 = HaritaResmi.transform.position;
				positionY30.y = adanaY;
				HaritaResmi.transform.position = positionY30;
				break;
			}
		}
	}
}
