/// <summary>
/// Sets up a level's sky, lighting, weather objects, temperature readout and ground and mountain
/// textures once, when the component starts. Start first picks a night or day sky from
/// LevelSelect.GeceGunduz. IklimOlustur then reads LevelSelect.HavaDurumu to keep one of the four
/// weather objects, roll a temperature into the static HavaSicakligi and show it in DereceYazisi.
/// The sky choice and the grass colour are random draws, so the same settings can look different on
/// each load. Textures are written into the referenced materials themselves, so every renderer that
/// shares one of them changes with it.
/// </summary>
[System.Serializable]
public class IklimVeKonumlandirma : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// One of four weather objects. IklimOlustur destroys the three that don't match a known
	/// HavaDurumu value, so only the matching one survives Start.
	/// </summary>
	public UnityEngine.GameObject YagmurluHava;

	public UnityEngine.GameObject KarliHava;

	public UnityEngine.GameObject NormalHava;

	public UnityEngine.GameObject RuzgarliHava;

	/// <summary>
	/// The two lights always end up the same colour: every sky branch sets Isik1 and then copies
	/// that colour to Isik2.
	/// </summary>
	public UnityEngine.Light Isik1;

	public UnityEngine.Light Isik2;

	/// <summary>
	/// Night skyboxes; each of the ten branches of GeceOlustur uses one of them.
	/// </summary>
	public UnityEngine.Material Gece1;

	public UnityEngine.Material Gece2;

	public UnityEngine.Material Gece3;

	public UnityEngine.Material Gece4;

	public UnityEngine.Material Gece5;

	public UnityEngine.Material Gece6;

	public UnityEngine.Material Gece7;

	public UnityEngine.Material Gece8;

	public UnityEngine.Material Gece9;

	public UnityEngine.Material Gece10;

	/// <summary>
	/// Day skyboxes. Which ones a weather type can draw depends on its pool in GunduzOlustur; for
	/// example, snow only ever uses Gunduz1, Gunduz4 and Gunduz5.
	/// </summary>
	public UnityEngine.Material Gunduz1;

	public UnityEngine.Material Gunduz2;

	public UnityEngine.Material Gunduz3;

	public UnityEngine.Material Gunduz4;

	public UnityEngine.Material Gunduz5;

	public UnityEngine.Material Gunduz6;

	public UnityEngine.Material Gunduz7;

	public UnityEngine.Material Gunduz8;

	public UnityEngine.Material Gunduz9;

	public UnityEngine.Material Gunduz10;

	/// <summary>
	/// Ground materials whose _MainTex is replaced with a snowy, green or yellow texture loaded by
	/// name from Resources.
	/// </summary>
	public UnityEngine.Material CimenMateryal;

	public UnityEngine.Material OtoyolCimen;

	/// <summary>
	/// Mountain materials. Each gets its own numbered texture: DagText1 to DagText6 normally, or
	/// DagTextKar1 to DagTextKar6 in snow.
	/// </summary>
	public UnityEngine.Material DaglarMateryali1;

	public UnityEngine.Material DaglarMateryali2;

	public UnityEngine.Material DaglarMateryali3;

	public UnityEngine.Material DaglarMateryali4;

	public UnityEngine.Material DaglarMateryali5;

	public UnityEngine.Material DaglarMateryali6;

	/// <summary>
	/// Last rolled temperature, always a whole number stored as a float. It is static, so it is
	/// shared by every instance and can be read without a reference.
	/// </summary>
	[System.NonSerialized]
	public static float HavaSicakligi;

	public UnityEngine.TextMesh DereceYazisi;

	/// <summary>
	/// Sky and lights are set before the weather. Any GeceGunduz value other than "Gece" is treated
	/// as day.
	/// </summary>
	public virtual void Start()
	{
		if (LevelSelect.GeceGunduz == "Gece")
			GeceOlustur();
		else
			GunduzOlustur();
		IklimOlustur();
	}

	public virtual void GunduzOlustur()
	{
		// With int arguments, Random.Range excludes the maximum, so Range(0, 8) yields 0 to 7 and
		// all eight rain branches below are reachable. Mathf.Round leaves that whole number
		// unchanged.
		if (LevelSelect.HavaDurumu == "Yagmur")
		{
			int gokyuzuSecimi = (int)UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 8));
			if (gokyuzuSecimi == 0)
			{
				UnityEngine.RenderSettings.skybox = Gunduz1;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.29411766f, 0.39215687f, 0.5294118f);
				Isik1.color = new UnityEngine.Color(0.05490196f, 0.07058824f, 0.09411765f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 1)
			{
				UnityEngine.RenderSettings.skybox = Gunduz3;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.46666667f, 0.35686275f, 0.3019608f);
				Isik1.color = new UnityEngine.Color(0.54901963f, 0.42745098f, 0.34901962f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 2)
			{
				UnityEngine.RenderSettings.skybox = Gunduz4;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.32156864f, 0.5294118f, 0.61960787f);
				Isik1.color = new UnityEngine.Color(0.16862746f, 0.20392157f, 0.21960784f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 3)
			{
				UnityEngine.RenderSettings.skybox = Gunduz5;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.7411765f, 0.6431373f, 0.5254902f);
				Isik1.color = new UnityEngine.Color(0.2509804f, 0.23529412f, 0.21176471f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 4)
			{
				UnityEngine.RenderSettings.skybox = Gunduz6;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.2509804f, 0.14509805f, 0.10980392f);
				Isik1.color = new UnityEngine.Color(0.41960785f, 0.30588236f, 0.2509804f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 5)
			{
				UnityEngine.RenderSettings.skybox = Gunduz7;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3137255f, 0.26666668f, 0.30980393f);
				Isik1.color = new UnityEngine.Color(0.36078432f, 0.33333334f, 0.4117647f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 6)
			{
				UnityEngine.RenderSettings.skybox = Gunduz9;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3019608f, 0.22745098f, 0.1882353f);
				Isik1.color = new UnityEngine.Color(0.30980393f, 0.23529412f, 0.20392157f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 7)
			{
				UnityEngine.RenderSettings.skybox = Gunduz10;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3764706f, 0.3764706f, 0.3529412f);
				Isik1.color = new UnityEngine.Color(0.25490198f, 0.25882354f, 0.24705882f);
				Isik2.color = Isik1.color;
			}
		}
		else if (LevelSelect.HavaDurumu == "Kar")
		{
			// Snow draws from a pool of only three skies, because Range(0, 3) yields 0, 1 or 2.
			int gokyuzuSecimi = (int)UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 3));
			if (gokyuzuSecimi == 0)
			{
				UnityEngine.RenderSettings.skybox = Gunduz1;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.29411766f, 0.39215687f, 0.5294118f);
				Isik1.color = new UnityEngine.Color(0.05490196f, 0.07058824f, 0.09411765f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 1)
			{
				UnityEngine.RenderSettings.skybox = Gunduz4;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.36078432f, 0.5294118f, 0.61960787f);
				Isik1.color = new UnityEngine.Color(0.16862746f, 0.20392157f, 0.21960784f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 2)
			{
				UnityEngine.RenderSettings.skybox = Gunduz5;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.7411765f, 0.6431373f, 0.5254902f);
				Isik1.color = new UnityEngine.Color(0.2509804f, 0.23529412f, 0.21176471f);
				Isik2.color = Isik1.color;
			}
		}
		// Normal and windy weather share the widest pool, ten skies (0 to 9). This is a plain if
		// rather than else if, but the strings differ, so at most one weather block runs. A
		// HavaDurumu that matches none of them leaves the skybox, ambient light and lights as they
		// were.
		if (LevelSelect.HavaDurumu == "Normal" || LevelSelect.HavaDurumu == "Ruzgar")
		{
			int gokyuzuSecimi = (int)UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 10));
			if (gokyuzuSecimi == 0)
			{
				UnityEngine.RenderSettings.skybox = Gunduz1;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.29411766f, 0.39215687f, 0.5294118f);
				Isik1.color = new UnityEngine.Color(0.05490196f, 0.07058824f, 0.09411765f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 1)
			{
				// Gunduz2 and Gunduz8 appear only in this pool, so rain and snow can never show
				// them.
				UnityEngine.RenderSettings.skybox = Gunduz2;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(1f, 1f, 1f);
				Isik1.color = new UnityEngine.Color(0.41960785f, 0.41960785f, 0.41960785f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 2)
			{
				UnityEngine.RenderSettings.skybox = Gunduz3;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.46666667f, 0.35686275f, 0.3019608f);
				Isik1.color = new UnityEngine.Color(0.54901963f, 0.42745098f, 0.34901962f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 3)
			{
				UnityEngine.RenderSettings.skybox = Gunduz4;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.32156864f, 0.5294118f, 0.61960787f);
				Isik1.color = new UnityEngine.Color(0.16862746f, 0.20392157f, 0.21960784f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 4)
			{
				UnityEngine.RenderSettings.skybox = Gunduz5;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.7411765f, 0.6431373f, 0.5254902f);
				Isik1.color = new UnityEngine.Color(0.2509804f, 0.19607843f, 0.21176471f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 5)
			{
				UnityEngine.RenderSettings.skybox = Gunduz6;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.2509804f, 0.14509805f, 0.10980392f);
				Isik1.color = new UnityEngine.Color(0.41960785f, 0.30588236f, 0.2509804f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 6)
			{
				UnityEngine.RenderSettings.skybox = Gunduz7;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3137255f, 0.26666668f, 0.30980393f);
				Isik1.color = new UnityEngine.Color(0.36078432f, 0.33333334f, 0.4117647f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 7)
			{
				UnityEngine.RenderSettings.skybox = Gunduz8;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3764706f, 0.21960784f, 0.1882353f);
				Isik1.color = new UnityEngine.Color(0.18431373f, 0.16470589f, 0.15686275f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 8)
			{
				UnityEngine.RenderSettings.skybox = Gunduz9;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3019608f, 0.22745098f, 0.1882353f);
				Isik1.color = new UnityEngine.Color(0.30980393f, 0.23529412f, 0.20392157f);
				Isik2.color = Isik1.color;
			}
			else if (gokyuzuSecimi == 9)
			{
				UnityEngine.RenderSettings.skybox = Gunduz10;
				UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.3764706f, 0.3764706f, 0.3529412f);
				Isik1.color = new UnityEngine.Color(0.25490198f, 0.25882354f, 0.24705882f);
				Isik2.color = Isik1.color;
			}
		}
	}

	public virtual void GeceOlustur()
	{
		// Night ignores the weather type: all ten night skies are possible for any HavaDurumu,
		// each with a 1 in 10 chance.
		int gokyuzuSecimi = (int)UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 10));
		if (gokyuzuSecimi == 0)
		{
			UnityEngine.RenderSettings.skybox = Gece1;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.223f, 0.313f, 0.372f);
			Isik1.color = new UnityEngine.Color(0.21176471f, 0.2901961f, 0.34117648f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 1)
		{
			UnityEngine.RenderSettings.skybox = Gece2;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.105f, 0.16f, 0.239f);
			Isik1.color = new UnityEngine.Color(0.08627451f, 0.11764706f, 0.16862746f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 2)
		{
			UnityEngine.RenderSettings.skybox = Gece3;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.066f, 0.098f, 0.164f);
			Isik1.color = new UnityEngine.Color(0.019607844f, 0.03529412f, 0.06666667f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 3)
		{
			UnityEngine.RenderSettings.skybox = Gece4;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.121f, 0.149f, 0.235f);
			Isik1.color = new UnityEngine.Color(0.06666667f, 0.08627451f, 0.1254902f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 4)
		{
			UnityEngine.RenderSettings.skybox = Gece5;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.058f, 0.078f, 0.082f);
			Isik1.color = new UnityEngine.Color(0.1254902f, 0.16470589f, 0.15686275f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 5)
		{
			UnityEngine.RenderSettings.skybox = Gece6;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.137f, 0.188f, 0.27f);
			Isik1.color = new UnityEngine.Color(0.043137256f, 0.043137256f, 0.043137256f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 6)
		{
			UnityEngine.RenderSettings.skybox = Gece7;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.105f, 0.196f, 0.329f);
			Isik1.color = new UnityEngine.Color(0.16862746f, 0.19607843f, 0.24313726f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 7)
		{
			UnityEngine.RenderSettings.skybox = Gece8;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.086f, 0.145f, 0.239f);
			Isik1.color = new UnityEngine.Color(0.09411765f, 0.09803922f, 0.101960786f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 8)
		{
			UnityEngine.RenderSettings.skybox = Gece9;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.078f, 0.129f, 0.192f);
			Isik1.color = new UnityEngine.Color(0.0627451f, 0.06666667f, 0.07450981f);
			Isik2.color = Isik1.color;
		}
		else if (gokyuzuSecimi == 9)
		{
			UnityEngine.RenderSettings.skybox = Gece10;
			UnityEngine.RenderSettings.ambientLight = new UnityEngine.Color(0.039f, 0.043f, 0.05f);
			Isik1.color = new UnityEngine.Color(0.047058824f, 0.050980393f, 0.050980393f);
			Isik2.color = Isik1.color;
		}
	}

	/// <summary>
	/// For each known weather type this sets a temperature, shows it, destroys the other three
	/// weather objects and sets the ground and mountain textures. Snow sets its own textures; the
	/// other three types share CimenDurumu.
	/// </summary>
	public virtual void IklimOlustur()
	{
		if (LevelSelect.HavaDurumu == "Yagmur")
		{
			// Integer Range excludes the maximum, so rain gives 10 to 24. The other types give
			// snow 0 to 9, normal 25 to 34 and wind 20 to 29.
			HavaSicakligi = UnityEngine.Random.Range(10, 25);
			// HavaSicakligi already holds a whole number, so RoundToInt only converts it; for
			// example, 17f becomes the text "17".
			DereceYazisi.text = UnityEngine.Mathf.RoundToInt(HavaSicakligi).ToString();
			UnityEngine.Object.Destroy(KarliHava);
			UnityEngine.Object.Destroy(NormalHava);
			UnityEngine.Object.Destroy(RuzgarliHava);
			CimenDurumu();
		}
		else if (LevelSelect.HavaDurumu == "Kar")
		{
			HavaSicakligi = UnityEngine.Random.Range(0, 10);
			DereceYazisi.text = UnityEngine.Mathf.RoundToInt(HavaSicakligi).ToString();
			UnityEngine.Object.Destroy(YagmurluHava);
			UnityEngine.Object.Destroy(NormalHava);
			UnityEngine.Object.Destroy(RuzgarliHava);
			// Snow sets all eight textures itself instead of calling CimenDurumu, so no material
			// keeps a green, yellow or plain mountain texture from before.
			CimenMateryal.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("ZeminKarli", typeof(UnityEngine.Texture)));
			OtoyolCimen.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("ZeminKarli", typeof(UnityEngine.Texture)));
			DaglarMateryali1.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagTextKar1", typeof(UnityEngine.Texture)));
			DaglarMateryali2.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagTextKar2", typeof(UnityEngine.Texture)));
			DaglarMateryali3.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagTextKar3", typeof(UnityEngine.Texture)));
			DaglarMateryali4.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagTextKar4", typeof(UnityEngine.Texture)));
			DaglarMateryali5.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagTextKar5", typeof(UnityEngine.Texture)));
			DaglarMateryali6.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagTextKar6", typeof(UnityEngine.Texture)));
		}
		else if (LevelSelect.HavaDurumu == "Normal")
		{
			HavaSicakligi = UnityEngine.Random.Range(25, 35);
			DereceYazisi.text = UnityEngine.Mathf.RoundToInt(HavaSicakligi).ToString();
			UnityEngine.Object.Destroy(YagmurluHava);
			UnityEngine.Object.Destroy(KarliHava);
			UnityEngine.Object.Destroy(RuzgarliHava);
			CimenDurumu();
		}
		else if (LevelSelect.HavaDurumu == "Ruzgar")
		{
			HavaSicakligi = UnityEngine.Random.Range(20, 30);
			DereceYazisi.text = UnityEngine.Mathf.RoundToInt(HavaSicakligi).ToString();
			UnityEngine.Object.Destroy(YagmurluHava);
			UnityEngine.Object.Destroy(KarliHava);
			UnityEngine.Object.Destroy(NormalHava);
			CimenDurumu();
		}
	}

	public virtual void CimenDurumu()
	{
		// Range(0, 2) yields 0 or 1, so green and yellow grass each come up about half the time.
		// Both ground materials always get the same texture, so they match.
		int cimenSecimi = (int)UnityEngine.Mathf.Round(UnityEngine.Random.Range(0, 2));
		if (cimenSecimi == 0)
		{
			CimenMateryal.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("ZeminYesil", typeof(UnityEngine.Texture)));
			OtoyolCimen.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("ZeminYesil", typeof(UnityEngine.Texture)));
		}
		else
		{
			CimenMateryal.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("ZeminSari", typeof(UnityEngine.Texture)));
			OtoyolCimen.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("ZeminSari", typeof(UnityEngine.Texture)));
		}
		// The mountains always get the plain numbered textures here, which also replaces any snowy
		// texture a material still holds from an earlier snow setting.
		DaglarMateryali1.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagText1", typeof(UnityEngine.Texture)));
		DaglarMateryali2.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagText2", typeof(UnityEngine.Texture)));
		DaglarMateryali3.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagText3", typeof(UnityEngine.Texture)));
		DaglarMateryali4.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagText4", typeof(UnityEngine.Texture)));
		DaglarMateryali5.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagText5", typeof(UnityEngine.Texture)));
		DaglarMateryali6.SetTexture("_MainTex", (UnityEngine.Texture)UnityEngine.Resources.Load("DagText6", typeof(UnityEngine.Texture)));
	}
}
