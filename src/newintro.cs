/*
 * Runs the main menu. Start loads the coin balance and hides the lock buttons of unlocked lhamas.
 * It also sets the first-run keys, applies the saved sound setting and widens buttons to fit the
 * screen aspect ratio. Each frame, Update shows coins and saved scores and handles Escape
 * navigation by checking which panel sits at world y 0. It also places the ad banner and points
 * two navigation buttons at panels chosen from saved progress. The private button handlers toggle
 * sound, load levels, select a lhama, open social pages and spend 30000 coins per unlock. State is
 * shared through PlayerPrefs keys and the static dindin.
 */
using UnityEngine;

public class newintro : MonoBehaviour {
	
	public GameObject camer;
	
	/// <summary>
	/// Score labels; Update refills sc1 to sc10 every frame from the PlayerPrefs keys "pont1" to
	/// "pont10", so a missing key shows 0.
	/// </summary>
	public SpriteText sc1;
	public SpriteText sc2;
	public SpriteText sc3;
	public SpriteText sc4;
	public SpriteText sc5;
	public SpriteText sc6;
	public SpriteText sc7;
	public SpriteText sc8;
	public SpriteText sc9;
	public SpriteText sc10;
	
	//btns
	public UIButton b1;
	public UIButton b2;
	public UIButton b3;
	public UIButton b31;
	public UIButton b32;
	public UIButton b33;
	public UIButton b4;
	public UIButton b5;
	public UIButton b51;
	public UIButton b52;
	public UIButton b53;
	public UIButton b54;
	public UIButton b9;
	public UIButton b10;
	public UIButton somm;
	/// <summary>
	/// Its panel name is overwritten every frame in Update from the "tela" key, so a value set in
	/// the Inspector only lasts until the first frame.
	/// </summary>
	public UIBtnChangePanel encaminha;
	public UIBtnChangePanel lhamaminha;
	public UIBtnChangePanel b6;
	public UIBtnChangePanel b7;
	public UIBtnChangePanel b71;
	public UIBtnChangePanel b8;
	public UIBtnChangePanel b81;
	/// <summary>
	/// Lock buttons over the buyable lhamas; they are moved to y 1000 once the matching
	/// "lhamaunlockN" key is nonzero, both in Start and right after a purchase.
	/// </summary>
	public UIBtnChangePanel c1;
	public UIBtnChangePanel c2;
	public UIBtnChangePanel c3;
	public UIBtnChangePanel c4;

	/// <summary>
	/// Menu panels; Update treats a panel whose world y truncates to 0 (anything strictly between
	/// -1 and 1) as the one currently on screen.
	/// </summary>
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p31;
	public GameObject p32;
	public GameObject p33;
	public GameObject p4;
	public GameObject p5;
	public GameObject p51;
	public GameObject p52;
	public GameObject p53;
	public GameObject p54;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public GameObject p81;
	public GameObject p9;
	public GameObject p10;
	/// <summary>
	/// Selection marker; each lhamaN handler moves it to a fixed local position beside the chosen
	/// lhama.
	/// </summary>
	public GameObject lhamaselec;

	public UIPanelManager panel;
	
	/// <summary>
	/// Current sound state, mirrored to the "soom" key as 1 or 0 by Start and semsom.
	/// </summary>
	bool som = true;

	public SpriteText money;

	public AudioSource me;

	/// <summary>
	/// Static coin balance; Start loads it from "lhamoney", Update displays it, and the cadeado
	/// handlers spend it and write the new value back.
	/// </summary>
	public static int dindin;

	private void Start()
	{
		// GetInt returns 0 when "lhamoney" has never been saved, so a first run starts with 0
		// coins.
		dindin = PlayerPrefs.GetInt ("lhamoney");
		
		// Unlocked lhamas keep their lock buttons out of view across sessions; a key that was
		// never set reads as 0 and leaves the lock in place.
		if (PlayerPrefs.GetInt("lhamaunlock1") != 0)
		{
			c1.transform.position = new Vector3(0, 1000, 0);
		}
		if (PlayerPrefs.GetInt("lhamaunlock2") != 0)
		{
			c2.transform.position = new Vector3(0, 1000, 0);
		}
		if (PlayerPrefs.GetInt("lhamaunlock3") != 0)
		{
			c3.transform.position = new Vector3(0, 1000, 0);
		}
		if (PlayerPrefs.GetInt("lhamaunlock4") != 0)
		{
			c4.transform.position = new Vector3(0, 1000, 0);
		}
		
		// "tela" reads 0 only before it has ever been written, so this block runs once per install
		// and seeds the progress keys Update reads.
		if (PlayerPrefs.GetInt("tela") == 0)
		{// primeira vez
			PlayerPrefs.SetInt("tela",1);
			PlayerPrefs.SetInt("llhama",1);
		}
			// Only the values 1 and 0 change anything; any other stored value leaves som true and
			// the audio components as they are in the scene.
			if (PlayerPrefs.HasKey("soom"))
			{
				if (PlayerPrefs.GetInt("soom") == 1)
				{
					som = true;
					camer.audio.enabled = true;
					me.audio.enabled = true;
					somm.active = true;
				}
				else if (PlayerPrefs.GetInt("soom") == 0)
				{
					som = false;
					camer.audio.enabled = false;
					me.audio.enabled = false;
					somm.active = false;
				}
			}
			else
			{
				// With no saved choice, sound starts on and "soom" is seeded with 1 so the next
				// launch takes the HasKey path.
				camer.audio.enabled = true;
				PlayerPrefs.SetInt("soom",1);
				som = true;
				somm.active = true;
			}
		
		// apge size
		
		float aspect = (float)Screen.width/(float)Screen.height;
		
		#region resize assets
		#region Android
		// Width over height, e.g. 1024 x 768 gives 1.333. This check holds for any aspect up to
		// about 1.3399, including all narrower screens, and those keep their original scales.
		if (aspect - 1.33f <= 0.0099f)
		{
			
		}
		else if (aspect == 1.5f)
		{
			// On a 3:2 screen, such as 480 x 320, aspect is exactly 1.5 and only the buy buttons and
			// b10 are widened.
			b6.transform.localScale = new Vector3(1.37f, b6.transform.localScale.y, b6.transform.localScale.z);
			
			b7.transform.localScale = new Vector3(1.37f, b7.transform.localScale.y, b7.transform.localScale.z);
			
			b71.transform.localScale = new Vector3(1.37f, b71.transform.localScale.y, b71.transform.localScale.z);
			
			b8.transform.localScale = new Vector3(1.37f, b8.transform.localScale.y, b8.transform.localScale.z);
			
			b81.transform.localScale = new Vector3(1.37f, b81.transform.localScale.y, b81.transform.localScale.z);
			
			b10.transform.localScale = new Vector3(1.1f, b10.transform.localScale.y, b10.transform.localScale.z);
		}
		else if (aspect == 1.6f || aspect - 1.66f <= 0.0099f)
		{
			// Aspect 1.6 exactly, or any value below 1.6699 that is not exactly 1.5, lands here.
			// For example, 800 x 480 gives 1.6667, and 1.6667 - 1.66 = 0.0067 is within the 0.0099
			// margin.
			b1.transform.localScale = new Vector3(1.1f, b1.transform.localScale.y, b1.transform.localScale.z);
			
			b2.transform.localScale = new Vector3(0.8f, b2.transform.localScale.y, b2.transform.localScale.z);
			
			b3.transform.localScale = new Vector3(1.1f, b3.transform.localScale.y, b3.transform.localScale.z);
			
			b31.transform.localScale = new Vector3(1.1f, b31.transform.localScale.y, b31.transform.localScale.z);
			
			b32.transform.localScale = new Vector3(1.1f, b32.transform.localScale.y, b32.transform.localScale.z);
			
			b33.transform.localScale = new Vector3(1.1f, b33.transform.localScale.y, b33.transform.localScale.z);
			
			b4.transform.localScale = new Vector3(1.12f, b4.transform.localScale.y, b4.transform.localScale.z);
			
			b5.transform.localScale = new Vector3(1.12f, b5.transform.localScale.y, b5.transform.localScale.z);
			
			b51.transform.localScale = new Vector3(1.1f, b51.transform.localScale.y, b51.transform.localScale.z);
			
			b52.transform.localScale = new Vector3(1.1f, b52.transform.localScale.y, b52.transform.localScale.z);
			
			b53.transform.localScale = new Vector3(1.1f, b53.transform.localScale.y, b53.transform.localScale.z);
			
			//llamabuy
			
			
			b6.transform.localScale = new Vector3(1.52f, b6.transform.localScale.y, b6.transform.localScale.z);
			
			b7.transform.localScale = new Vector3(1.52f, b7.transform.localScale.y, b7.transform.localScale.z);
			
			b71.transform.localScale = new Vector3(1.52f, b71.transform.localScale.y, b71.transform.localScale.z);
			
			b8.transform.localScale = new Vector3(1.5f, b8.transform.localScale.y, b8.transform.localScale.z);
			
			b81.transform.localScale = new Vector3(1.5f, b81.transform.localScale.y, b81.transform.localScale.z);
			
			b10.transform.localScale = new Vector3(1.1f, b10.transform.localScale.y, b10.transform.localScale.z);
		}
		else if (aspect - 1.7f <= 0.0099f)
		{
			//index
			b1.transform.localScale = new Vector3(1.2f, b1.transform.localScale.y, b1.transform.localScale.z);
			
			// Aspects above about 1.6699 and up to 1.7099 land here, such as exactly 1.7; the
			// earlier branches catch everything below.
			b2.transform.localScale = new Vector3(0.95f, b2.transform.localScale.y, b2.transform.localScale.z);
			
			b3.transform.localScale = new Vector3(1.2f, b3.transform.localScale.y, b3.transform.localScale.z);
			
			b31.transform.localScale = new Vector3(1.2f, b31.transform.localScale.y, b31.transform.localScale.z);
			
			b32.transform.localScale = new Vector3(1.2f, b32.transform.localScale.y, b32.transform.localScale.z);
			
			b33.transform.localScale = new Vector3(1.2f, b33.transform.localScale.y, b33.transform.localScale.z);
			
			b4.transform.localScale = new Vector3(1.21f, b4.transform.localScale.y, b4.transform.localScale.z);
			
			b5.transform.localScale = new Vector3(1.21f, b5.transform.localScale.y, b5.transform.localScale.z);
			
			b51.transform.localScale = new Vector3(1.2f, b51.transform.localScale.y, b51.transform.localScale.z);
			
			b52.transform.localScale = new Vector3(1.2f, b52.transform.localScale.y, b52.transform.localScale.z);
			
			b53.transform.localScale = new Vector3(1.2f, b53.transform.localScale.y, b53.transform.localScale.z);
			
			//llamabuy
			
			b6.transform.localScale = new Vector3(1.6f, b6.transform.localScale.y, b6.transform.localScale.z);
			
			b7.transform.localScale = new Vector3(1.6f, b7.transform.localScale.y, b7.transform.localScale.z);
			
			b71.transform.localScale = new Vector3(1.6f, b71.transform.localScale.y, b71.transform.localScale.z);
			
			b8.transform.localScale = new Vector3(1.6f, b8.transform.localScale.y, b8.transform.localScale.z);
			
			b81.transform.localScale = new Vector3(1.6f, b81.transform.localScale.y, b81.transform.localScale.z);
			
			b10.transform.localScale = new Vector3(1.2f, b10.transform.localScale.y, b10.transform.localScale.z);
		}
		else if (aspect - 1.77f <= 0.0099f)
		{
			//index
			b1.transform.localScale = new Vector3(1.2f, b1.transform.localScale.y, b1.transform.localScale.z);
			
			// Aspects above about 1.7099 and up to 1.7799 land here. For example, 1280 x 720 gives
			// 1.7778, and 1.7778 - 1.77 = 0.0078. An aspect from about 1.78 up to just under 1.8
			// matches no branch and keeps its scales.
			b2.transform.localScale = new Vector3(0.95f, b2.transform.localScale.y, b2.transform.localScale.z);
			
			b3.transform.localScale = new Vector3(1.2f, b3.transform.localScale.y, b3.transform.localScale.z);
			
			b31.transform.localScale = new Vector3(1.2f, b31.transform.localScale.y, b31.transform.localScale.z);
			
			b32.transform.localScale = new Vector3(1.2f, b32.transform.localScale.y, b32.transform.localScale.z);
			
			b33.transform.localScale = new Vector3(1.2f, b33.transform.localScale.y, b33.transform.localScale.z);
			
			b4.transform.localScale = new Vector3(1.21f, b4.transform.localScale.y, b4.transform.localScale.z);
			
			b5.transform.localScale = new Vector3(1.21f, b5.transform.localScale.y, b5.transform.localScale.z);
			
			b51.transform.localScale = new Vector3(1.2f, b51.transform.localScale.y, b51.transform.localScale.z);
			
			b52.transform.localScale = new Vector3(1.2f, b52.transform.localScale.y, b52.transform.localScale.z);
			
			b53.transform.localScale = new Vector3(1.2f, b53.transform.localScale.y, b53.transform.localScale.z);
			
			//lhama buy
			b6.transform.localScale = new Vector3(1.62f, b6.transform.localScale.y, b6.transform.localScale.z);
			
			b7.transform.localScale = new Vector3(1.62f, b7.transform.localScale.y, b7.transform.localScale.z);
			
			b71.transform.localScale = new Vector3(1.62f, b71.transform.localScale.y, b71.transform.localScale.z);
			
			b8.transform.localScale = new Vector3(1.6f, b8.transform.localScale.y, b8.transform.localScale.z);
			
			b81.transform.localScale = new Vector3(1.6f, b81.transform.localScale.y, b81.transform.localScale.z);
			
			b10.transform.localScale = new Vector3(1.2f, b10.transform.localScale.y, b10.transform.localScale.z);
		}
		else if (aspect >= 1.8f)
		{
			// Every aspect of 1.8 or more, 2 included, takes this branch.
			b1.transform.localScale = new Vector3(1.3f, b1.transform.localScale.y, b1.transform.localScale.z);
			
			b2.transform.localScale = new Vector3(1, b2.transform.localScale.y, b2.transform.localScale.z);
			
			b3.transform.localScale = new Vector3(1.3f, b3.transform.localScale.y, b3.transform.localScale.z);
			
			b31.transform.localScale = new Vector3(1.3f, b31.transform.localScale.y, b31.transform.localScale.z);
			
			b32.transform.localScale = new Vector3(1.3f, b32.transform.localScale.y, b32.transform.localScale.z);
			
			b33.transform.localScale = new Vector3(1.3f, b33.transform.localScale.y, b33.transform.localScale.z);
			
			b4.transform.localScale = new Vector3(1.32f, b4.transform.localScale.y, b4.transform.localScale.z);
			
			b5.transform.localScale = new Vector3(1.32f, b5.transform.localScale.y, b5.transform.localScale.z);
			
			b51.transform.localScale = new Vector3(1.3f, b51.transform.localScale.y, b51.transform.localScale.z);
			
			b52.transform.localScale = new Vector3(1.3f, b52.transform.localScale.y, b52.transform.localScale.z);
			
			b53.transform.localScale = new Vector3(1.3f, b53.transform.localScale.y, b53.transform.localScale.z);
			
			//llhamabuy
			
			b6.transform.localScale = new Vector3(1.82f, b6.transform.localScale.y, b6.transform.localScale.z);
			
			b7.transform.localScale = new Vector3(1.82f, b7.transform.localScale.y, b7.transform.localScale.z);
			
			b71.transform.localScale = new Vector3(1.82f, b71.transform.localScale.y, b71.transform.localScale.z);
			
			b8.transform.localScale = new Vector3(1.81f, b8.transform.localScale.y, b8.transform.localScale.z);
			
			b81.transform.localScale = new Vector3(1.81f, b81.transform.localScale.y, b81.transform.localScale.z);
			
			b10.transform.localScale = new Vector3(1.3f, b10.transform.localScale.y, b10.transform.localScale.z);
		}
		else if (aspect == 2)
		{
			b1.transform.localScale = new Vector3(1.3f, b1.transform.localScale.y, b1.transform.localScale.z);
			
			b2.transform.localScale = new Vector3(1, b2.transform.localScale.y, b2.transform.localScale.z);
			
			b3.transform.localScale = new Vector3(1.3f, b3.transform.localScale.y, b3.transform.localScale.z);
			
			b31.transform.localScale = new Vector3(1.3f, b31.transform.localScale.y, b31.transform.localScale.z);
			
			b32.transform.localScale = new Vector3(1.3f, b32.transform.localScale.y, b32.transform.localScale.z);
			
			b33.transform.localScale = new Vector3(1.3f, b33.transform.localScale.y, b33.transform.localScale.z);
			
			b4.transform.localScale = new Vector3(1.32f, b4.transform.localScale.y, b4.transform.localScale.z);
			
			b5.transform.localScale = new Vector3(1.32f, b5.transform.localScale.y, b5.transform.localScale.z);
			
			b51.transform.localScale = new Vector3(1.3f, b51.transform.localScale.y, b51.transform.localScale.z);
			
			b52.transform.localScale = new Vector3(1.3f, b52.transform.localScale.y, b52.transform.localScale.z);
			
			b53.transform.localScale = new Vector3(1.3f, b53.transform.localScale.y, b53.transform.localScale.z);
			
			//llhamabuy
			
			b6.transform.localScale = new Vector3(1.82f, b6.transform.localScale.y, b6.transform.localScale.z);
			
			b7.transform.localScale = new Vector3(1.82f, b7.transform.localScale.y, b7.transform.localScale.z);
			
			b71.transform.localScale = new Vector3(1.82f, b71.transform.localScale.y, b71.transform.localScale.z);
			
			b8.transform.localScale = new Vector3(1.81f, b8.transform.localScale.y, b8.transform.localScale.z);
			
			b81.transform.localScale = new Vector3(1.81f, b81.transform.localScale.y, b81.transform.localScale.z);
			
			b10.transform.localScale = new Vector3(1.3f, b10.transform.localScale.y, b10.transform.localScale.z);
		}
		#endregion
		#endregion

	}
	
	/// <summary>
	/// All work here repeats every frame: labels are rewritten and PlayerPrefs is read about twenty
	/// times per frame.
	/// </summary>
	private void Update()
	{

		// Refreshing each frame picks up the balance change made by a purchase without a separate
		// update call.
		money.Text = dindin.ToString();

		#region exit
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is checked in three separate blocks, so one press can run more than one
			// BringIn if several of their panels read y 0 at once.
			if((int)p2.transform.position.y == 0 || (int)p4.transform.position.y == 0 || (int)p9.transform.position.y == 0)
			{
				panel.BringIn("1");
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// On panel p1 the back key brings in panel "9" instead of returning to panel "1".
			if((int)p1.transform.position.y == 0)
			{
				panel.BringIn("9");
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if((int)p5.transform.position.y == 0 || (int)p51.transform.position.y == 0 || (int)p52.transform.position.y == 0 || (int)p53.transform.position.y == 0 || (int)p54.transform.position.y == 0 || (int)p3.transform.position.y == 0 || (int)p31.transform.position.y == 0 || (int)p32.transform.position.y == 0 || (int)p33.transform.position.y == 0)
			{
				panel.BringIn("2");
			}
		}
		#region ads
		// The first panel found at y 0, in this order, decides the banner. p1 puts it at the left
		// edge and p2 puts it bottom-centre. p6, p7, p8 and p81 put it at 0,0, and p4 or p51 hide
		// it.
		if((int)p1.transform.position.y == 0)
		{
			banner(0,(Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true)));
		}		
		else if ((int)p2.transform.position.y == 0) 
		{
			// The x value centres the banner: on an 800-wide screen with a 320-wide banner, 400 -
			// 160 = 240. The y value is the screen height minus the banner's max height, e.g. 480
			// - 50 = 430.
			banner(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,(Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true)));
		} 
		else if ((int)p6.transform.position.y == 0 || (int)p7.transform.position.y == 0 || (int)p8.transform.position.y == 0 || (int)p81.transform.position.y == 0) 
		{
			banner(0,0);
		} 
		else if ((int)p4.transform.position.y == 0 || (int)p51.transform.position.y == 0)
		{
			AdWhirlBanner.GetInstance().SetVisible(false);
		}
		else
		{
			// Any state not matched above, including mid-transition frames where no listed panel
			// sits at 0, falls back to the bottom-centred banner.
			banner(Screen.width / 2 - AdWhirlBanner.GetInstance().GetMaxWidth(true) / 2,(Screen.height - AdWhirlBanner.GetInstance().GetMaxHeight(true)));	
		}
		#endregion
		// Scores are read straight from PlayerPrefs every frame, so a value saved by a level scene
		// shows as soon as this menu runs.
		sc1.Text = PlayerPrefs.GetInt("pont1").ToString();
		sc2.Text = PlayerPrefs.GetInt("pont2").ToString();
		sc3.Text = PlayerPrefs.GetInt("pont3").ToString();
		sc4.Text = PlayerPrefs.GetInt("pont4").ToString();
		sc5.Text = PlayerPrefs.GetInt("pont5").ToString();
		sc6.Text = PlayerPrefs.GetInt("pont6").ToString();
		sc7.Text = PlayerPrefs.GetInt("pont7").ToString();
		sc8.Text = PlayerPrefs.GetInt("pont8").ToString();
		sc9.Text = PlayerPrefs.GetInt("pont9").ToString();
		sc10.Text = PlayerPrefs.GetInt("pont10").ToString();
		
		#endregion

		// "tela" values 1 to 4 pick the panel encaminha opens; any other value leaves the last
		// assignment in place.
		if (PlayerPrefs.GetInt("tela") == 1)
		{
			encaminha.panel = "3_1";
		}
		if (PlayerPrefs.GetInt("tela") == 2)
		{
			encaminha.panel = "3_2";
		}
		if (PlayerPrefs.GetInt("tela") == 3)
		{
			encaminha.panel = "3_3";
		}
		if (PlayerPrefs.GetInt("tela") == 4)
		{
			encaminha.panel = "3";
		}
		// Each "llhama" value from 1 to 5 sends lhamaminha to panel "5_1"; other values leave it
		// unchanged.
		if (PlayerPrefs.GetInt("llhama") == 1)
		{
			lhamaminha.panel = "5_1";
		}
		if (PlayerPrefs.GetInt("llhama") == 2)
		{
			lhamaminha.panel = "5_1";
		}
		if (PlayerPrefs.GetInt("llhama") == 3)
		{
			lhamaminha.panel = "5_1";
		}
		if (PlayerPrefs.GetInt("llhama") == 4)
		{
			lhamaminha.panel = "5_1";
		}
		if (PlayerPrefs.GetInt("llhama") == 5)
		{
			lhamaminha.panel = "5_1";
		}
	}
	#region chamadas button
	/// <summary>
	/// This toggles sound on the camera and the purchase sound and stores the choice in "soom" as 1
	/// or 0, the values Start reads back.
	/// </summary>
	private void semsom ()
	{
		// The branch is chosen only from som, and som is flipped inside it, so consecutive calls
		// alternate on and off.
		if (!som)
		{
			camer.audio.enabled = true;
			me.audio.enabled = true;
			PlayerPrefs.SetInt("soom",1);
			som = true;
			somm.active = true;
		}
		else if (som)
		{
			camer.audio.enabled = false;
			me.audio.enabled = false;
			PlayerPrefs.SetInt("soom",0);
			somm.active = false;
			som = false;
		}
	}

	private void montanha ()
	{
		// Each of these handlers replaces the menu scene with the named level; nothing in this
		// class is saved first.
		Application.LoadLevel("_1_planalto");
	}
	
	private void gelo ()
	{
		Application.LoadLevel("_3_gelo");
	}
	private void vulcao()
	{
		Application.LoadLevel("_4_vulcao");
	}
	
	private void maatrix ()
	{
		Application.LoadLevel("_5_matrix");
	}
	
	private void sair ()
	{
		Application.Quit();
	}
	// llamaselect
	private void lhama1()
	{
		// Only the static movtex.numLhama records the choice; it is not written to PlayerPrefs
		// here, so it lasts only while the process runs.
		movtex.numLhama = 1;
		lhamaselec.transform.localPosition = new Vector3(-0.047f,0.141f,-0.3932f);
	}
	private void lhama2()
	{
		movtex.numLhama = 2;
		lhamaselec.transform.localPosition = new Vector3(0.0714f,0.14105f,-0.3932f);
	}
	private void lhama3()
	{
		movtex.numLhama = 3;
		lhamaselec.transform.localPosition = new Vector3(0.1899f,0.1388f,-0.3932f);
	}
	private void lhama4()
	{
		movtex.numLhama = 4;
		lhamaselec.transform.localPosition = new Vector3(0.3022406f,0.1388785f,-0.3932f);
	}
	private void lhama5()
	{
		movtex.numLhama = 5;
		lhamaselec.transform.localPosition = new Vector3(0.4077938f,0.1410545f,-0.3932f);
	}
	//social
	private void faceb()
	{
		// Opens the game's social page in the system browser through Application.OpenURL; the
		// twittr handler below does the same for its page.
		Application.OpenURL("http://www.facebook.com/llamarush");
	}
	private void twittr()
	{
		Application.OpenURL("http://www.twitter.com/llamarush");
	}
	private void vaai()
	{
	}
	//ads banner
	private void banner(int x, int y)
	{
		// Position and visibility are set on every call, so Update's per-frame calls undo an
		// earlier SetVisible(false) as soon as a non-hiding panel is on screen.
		AdWhirlBanner.GetInstance().SetPosition(x,y);
		AdWhirlBanner.GetInstance().SetVisible(true);
	}
	//lhamauy
	
	private void cadeado1()
	{
		// An unlock costs 30000 coins; a balance of exactly 30000 is enough. For example, 45000
		// coins leave 15000, which is both stored in "lhamoney" and kept in dindin.
		if (dindin >= 30000)
		{
			c1.transform.position = new Vector3(0, 1000, 0);
			// The saved value is computed before dindin is decremented, so the stored balance and
			// the in-memory balance end up equal.
			PlayerPrefs.SetInt("lhamoney",dindin - 30000);
			dindin -= 30000;
			
			// The unlock flag is what Start checks, so the lock stays hidden on later launches.
			PlayerPrefs.SetInt("lhamaunlock1",1);
			me.Play();
		}
		else
		{
			// Without enough coins, the handler opens TapjoyManager's offer screen and changes no
			// balance or unlock state.
			TapjoyManager.GetInstance().ShowOffers();
		}
	}
	/// <summary>
	/// Same flow as cadeado1, for lock c2 and key "lhamaunlock2".
	/// </summary>
	private void cadeado2()
	{
		if (dindin >= 30000)
		{
			c2.transform.position = new Vector3(0, 1000, 0);
			PlayerPrefs.SetInt("lhamoney",dindin - 30000);
			dindin -= 30000;
			
			PlayerPrefs.SetInt("lhamaunlock2",1);
			me.Play();
		}
		else
		{
			TapjoyManager.GetInstance().ShowOffers();
		}
	}
	/// <summary>
	/// Same flow as cadeado1, for lock c3 and key "lhamaunlock3".
	/// </summary>
	private void cadeado3()
	{
		if (dindin >= 30000)
		{
			c3.transform.position = new Vector3(0, 1000, 0);
			PlayerPrefs.SetInt("lhamoney",dindin - 30000);
			dindin -= 30000;
			
			PlayerPrefs.SetInt("lhamaunlock3",1);
			me.Play();
		}
		else
		{
			TapjoyManager.GetInstance().ShowOffers();
		}
	}
	/// <summary>
	/// Same flow as cadeado1, for lock c4 and key "lhamaunlock4".
	/// </summary>
	private void cadeado4()
	{
		if (dindin >= 30000)
		{
			c4.transform.position = new Vector3(0, 1000, 0);
			PlayerPrefs.SetInt("lhamoney",dindin - 30000);
			dindin -= 30000;
			
			PlayerPrefs.SetInt("lhamaunlock4",1);
			me.Play();
		}
		else
		{
			TapjoyManager.GetInstance().ShowOffers();
		}
	}

	private void getlhamoney()
	{
		// Opens the same offer screen as a failed unlock, with no balance check.
		TapjoyManager.GetInstance().ShowOffers();
	}
	#endregion
}
