/*
 * Ends a run when a collider touches the trigger: any collider not tagged "nop" sets the static A1
 * to 2, and mataacoitada does the same for "matalhama". While A1 is 2, OnGUI first shows the
 * game-over image. Clicking it saves the score once, then either reloads the scene named by fase
 * or, if liber is nonzero, switches to an unlock screen chosen by liber. Because A1 and liber are
 * static, they are shared by all instances and kept across scene loads, which is why each exit
 * resets them before loading.
 */
using UnityEngine;

public class lhamatrig : MonoBehaviour {
	/// <summary>
	/// 2 means the run is over; 0 means it is still playing.
	/// </summary>
	public static int A1;
	/// <summary>
	/// Unlock code read in OnGUI. 0 is none, 1 to 3 name a level, and 10 to 30 name a level plus an
	/// outfit; 40 means an outfit alone.
	/// </summary>
	public static int liber;
	public GUISkin semfundo;
	public GUISkin semfundo16;
		public Texture2D youdie;
	 public Texture2D youliber;

	public string fase;
	public GameObject pedra;
	private bool mostrargameover;
	// Use this for initialization
	void Start () {
	
		// Stays true until the game-over click, so salvaponto runs at most once per instance.
		mostrargameover = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter ( Collider other ){
		// The bool test on a Unity object is false for null or destroyed objects.
		if(other && other.collider.tag != "nop")
			{
				A1= 2;
			
			}
	
		}
		void OnGUI(){
				if(Screen.width>440){
					GUI.skin = semfundo;}
				if(Screen.width<=440){
					GUI.skin = semfundo16;}
if(A1==2){
	
	// This block comes before the game-over block. After the click sets mostrargameover to false,
	// the unlock screen appears from the next OnGUI call.
	if(mostrargameover != true){
		
		if(liber==1){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n ICE LEVEL");
		}
		if(liber==2){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n VULCAN LEVEL");
		}
		if(liber==3){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n BYTE LEVEL");
		}
		if(liber==10){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n ICE LEVEL \n\n NEW OUTFIT");
		}
		if(liber==20){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n VULCAN LEVEL \n\n NEW OUTFIT");
		}
		if(liber==30){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n BYTE LEVEL \n\n NEW OUTFIT");
		}
		if(liber==40){
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),youliber)){
					liber=0;
						A1=0;
			Application.LoadLevel(fase);
			}
			GUI.Label(new Rect(Screen.width/3,Screen.height/3,Screen.width,Screen.height),"UNLOCKED \n\n NEW OUTFIT");
		}
	}

			if(mostrargameover == true){
		// The x offset grows with the ratio: 1920x1080 gives about 71 pixels.
		GUI.Label(new Rect((float)Screen.width/(float)Screen.height*40,0,Screen.width,Screen.height),youdie);
		 if(GUI.Button(new Rect(Screen.width/3,Screen.height/3,Screen.width/3,Screen.height/2),"")){
				mostrargameover =false;
				salvaponto();
			
			// With a nonzero liber nothing loads here, and the unlock screen above takes over.
			if(liber==0)
				{
						A1=0;
			Application.LoadLevel(fase);
			}
				}
		}


	
}
		}   
	// The run's score is saved once, as the last score and in its place in the top ten: "pont1"
	// is the highest, and each lower score moves down a place.
	void salvaponto(){
		int ponto = score.PASSAPONTO;
		PlayerPrefs.SetInt("lastpoint", ponto);
		for(int i = 1; i <= 10; i++){
			int antigo = PlayerPrefs.GetInt("pont"+i);
			// The strict comparison means an equal score does not displace an existing one.
			// Example: with stored scores 50, 40, 30 and a new 45, pont2 becomes 45 and 40 is
			// carried down. pont3 then becomes 40 and 30 is carried on, and whatever passes pont10
			// is dropped.
			if(ponto > antigo){
				PlayerPrefs.SetInt("pont"+i, ponto);
				ponto = antigo;
			}
		}
	}
}
