/*
 * Draws a menu whose current screen is held in controlador: 0 is the main menu, 1 a submenu, 2
 * level select and 3 the score table. OnGUI runs on every GUI event. Each time, it draws a
 * background picked by the width-to-height ratio, then the buttons for that screen, and those
 * buttons either change controlador or load a scene. RUN set to 2 opens a quit overlay on the main
 * menu. The score screen reads the PlayerPrefs keys that lhamatrig.salvaponto writes.
 */
using UnityEngine;
public class introo : MonoBehaviour {
void Start () {
	controlador=0;
	System.DateTime time = System.DateTime.Today;
	print(time.Month.ToString());
	// Once today's date passes a fixed month and year, controlador starts at 10. No branch in
	// OnGUI handles 10, so only the skin is set and the ratio printed.
	if(time.Month>10||time.Year>2011){
		controlador=10;
		
	}
}
public Texture2D ss;
public Texture2D t_play;
public Texture2D t_cred;
public Texture2D t_runn;
public Texture2D t_sure;
public Texture2D t_yeah;
public Texture2D t_nooo;
public Texture2D face;
public Texture2D twit;
public Texture2D menu_2;
public Texture2D lvselec;
public Texture2D topscore;
public Texture2D pedra1;
public Texture2D pedra2;
public Texture2D pedra3;
public Texture2D Scoore;
	/// <summary>
	/// 2 while the quit overlay is open, 0 after it is dismissed; while it is 2 the play and
	/// credits buttons do nothing.
	/// </summary>
	public int RUN;
public GUISkin semfundo;
	public GUISkin semfundo16;
	public GUISkin fazfundo;
	public GUISkin fazfundo16;
	/// <summary>
	/// Screen index tested by the separate if blocks in OnGUI.
	/// </summary>
	public int controlador;
// Update is called once per frame
void Update () {
	


}
void OnGUI(){
	// A width of exactly 800 falls to the second test and gets semfundo16.
	if(Screen.width>800){
	GUI.skin = semfundo;}
	if(Screen.width<=800){
	GUI.skin = semfundo16;}

print((float)Screen.width/(float)Screen.height);
if(controlador==0){
	// Example: 1920x1080 gives 1.78, above 1.71, so the image is drawn 8% oversized. 1280x800
	// gives exactly 1.6, the second bucket. 1024x768 gives 1.33, the last bucket.
	if((float)Screen.width/(float)Screen.height>1.71f){
		GUI.Label(new Rect(-0.001f,-2,Screen.width*1.08f,Screen.height*1.08f),ss);
	
	}
	if((float)Screen.width/(float)Screen.height>=1.6f&&(float)Screen.width/(float)Screen.height<1.71f){
		GUI.Label(new Rect(-0.001f,-2,Screen.width*1.02f,Screen.height*1.02f),ss);
	
	}
	// Below 1.6 the image is shifted down by a share of the height instead of scaled further.
	if((float)Screen.width/(float)Screen.height<1.6f&&(float)Screen.width/(float)Screen.height>=1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.1f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),ss);
	
	}
	if((float)Screen.width/(float)Screen.height<1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.2f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),ss);
	
	}
// IMGUI draws in call order, so each stone label goes down first and the button texture lands on
// top of it.
GUI.Label(new Rect(Screen.width*0.41f,Screen.height*0.25f, Screen.width*0.3f,Screen.height*0.3f),pedra1);
	// GUI.Button is evaluated before the RUN test, so the button is still drawn and still takes
	// the click while the overlay is up; it just has no effect.
	if(GUI.Button(new Rect(0.415f*Screen.width,0.28f*Screen.height, 0.25f*Screen.width,0.25f*Screen.height),t_play)&&RUN!=2){
		controlador=1;
	}
	GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.5f, Screen.width*0.21f,Screen.height*0.21f),pedra2);
	if(GUI.Button(new Rect(0.6f*Screen.width,0.52f*Screen.height, 0.18f*Screen.width,0.18f*Screen.height),t_cred)&&RUN!=2){
		print("creditz");
	}
	// Opens the quit overlay drawn at the end of this block.
	if(GUI.Button(new Rect(0.01f*Screen.width,0.01f*Screen.height, 0.05f*Screen.width,0.05f*Screen.height),t_runn)){
		print("run");
		RUN=2;
	}

// These two and the score button are not gated by RUN, so they still work with the overlay open.
if(GUI.Button(new Rect(0.7f*Screen.width,0.8f*Screen.height, 0.175f*Screen.width,0.175f*Screen.height),twit)){
		Application.LoadLevel("twitt");
	}
if(GUI.Button(new Rect(0.825f*Screen.width,0.8f*Screen.height, 0.175f*Screen.width,0.175f*Screen.height),face)){
		Application.OpenURL("http://www.facebook.com/llamarush");
	}
	
	
	GUI.Label(new Rect(Screen.width*0.36f,Screen.height*0.55f, Screen.width*0.22f,Screen.height*0.22f),pedra3);
	if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.57f, 0.18f*Screen.width,0.18f*Screen.height),topscore)){
		controlador=3;
	}

	// Drawn after every other main-menu control so the overlay sits on top.
	if(RUN==2){
		GUI.Label(new Rect(0.05f*Screen.width,-0.05f*Screen.height, 1.3f*Screen.width,1.3f*Screen.height),t_sure);
		if(GUI.Button(new Rect(0.2f*Screen.width,0.6f*Screen.height, 0.2f*Screen.width,0.2f*Screen.height),t_yeah)){
			Application.Quit();
			print("lol");
			}
			
		// Clears RUN, which hides the overlay and re-enables play and credits.
		if(GUI.Button(new Rect(0.5f*Screen.width,0.53f*Screen.height, 0.3f*Screen.width,0.3f*Screen.height),t_nooo)){
			RUN=0;
		}
	}
	
}
	
	// These are separate ifs, not else-ifs. When the play button sets controlador to 1 above, this
	// block also draws in the same pass. A change back to 0 shows only on the next call.
	if(controlador==1)
	{
	// The cut here is 1.7, not the 1.71 used on the main menu.
	if((float)Screen.width/(float)Screen.height>1.7f){
		GUI.Label(new Rect(3,-30,Screen.width*1.12f,Screen.height*1.12f),menu_2);
	
	}
	if((float)Screen.width/(float)Screen.height>=1.6f&&(float)Screen.width/(float)Screen.height<1.7f){
		GUI.Label(new Rect(-0.001f,-2,Screen.width*1.02f,Screen.height*1.02f),menu_2);
	
	}
	if((float)Screen.width/(float)Screen.height<1.6f&&(float)Screen.width/(float)Screen.height>=1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.05f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),menu_2);
	
	}
	if((float)Screen.width/(float)Screen.height<1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.14f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),menu_2);
	
	}


		// The submenu buttons are invisible, with empty text over the background image. This one
		// and the bottom-right one set controlador to 1, which keeps the same screen.
		if(GUI.Button(new Rect(0.1f*Screen.width,0.1f*Screen.height, 0.3f*Screen.width,0.35f*Screen.height),"")){
		print("tutorial");
		controlador=1;
	}
	// Top-right quadrant goes to level select; bottom-left returns to the main menu.
	if(GUI.Button(new Rect(0.5f*Screen.width,0*Screen.height, 0.5f*Screen.width,0.5f*Screen.height),"")){
		print("GO");
		controlador=2;
	}
	if(GUI.Button(new Rect(0*Screen.width,0.5f*Screen.height, 0.5f*Screen.width,0.5f*Screen.height),"")){
		print("BACK");
		controlador=0;
	}
	if(GUI.Button(new Rect(0.5f*Screen.width,0.5f*Screen.height, 0.5f*Screen.width,0.5f*Screen.height),"")){
		print("Llama Outfit!");
		controlador=1;
	}
}
if(controlador==2)
{
	if((float)Screen.width/(float)Screen.height>1.7f){
		GUI.Label(new Rect(-0.001f,-2,Screen.width*1.05f,Screen.height*1.05f),lvselec);
	
	}
	if((float)Screen.width/(float)Screen.height>=1.6f&&(float)Screen.width/(float)Screen.height<1.7f){
		GUI.Label(new Rect(-0.001f,-2,Screen.width*1.02f,Screen.height*1.02f),lvselec);
	
	}
	if((float)Screen.width/(float)Screen.height<1.6f&&(float)Screen.width/(float)Screen.height>=1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.05f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),lvselec);
	
	}
	if((float)Screen.width/(float)Screen.height<1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.14f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),lvselec);
	
	}


	// Five invisible columns cover the top 86% of the screen and each one loads its own scene. The
	// last column starts at 0.82 and is 0.2 wide, so it reaches past the right edge.
	if(GUI.Button(new Rect(0*Screen.width,0*Screen.height, 0.22f*Screen.width,0.86f*Screen.height),"")){
		
		print("_1_");
		Application.LoadLevel("_1_planalto");
		controlador=2;
	}
	if(GUI.Button(new Rect(0.22f*Screen.width,0*Screen.height, 0.2f*Screen.width,0.86f*Screen.height),"")){
		print("_2_");
		Application.LoadLevel("_2_montanha");
		controlador=2;
	}
	if(GUI.Button(new Rect(0.42f*Screen.width,0*Screen.height, 0.2f*Screen.width,0.86f*Screen.height),"")){
		print("_3_");
		Application.LoadLevel("_3_gelo");
		controlador=2;
	}
	if(GUI.Button(new Rect(0.62f*Screen.width,0*Screen.height, 0.2f*Screen.width,0.86f*Screen.height),"")){
		print("_4_");
		Application.LoadLevel("_4_vulcao");
		controlador=2;
	}
	if(GUI.Button(new Rect(0.82f*Screen.width,0*Screen.height, 0.2f*Screen.width,0.86f*Screen.height),"")){
		print("_5_");
		Application.LoadLevel("_5_matrix");
		controlador=2;
	}
	if(GUI.Button(new Rect(0*Screen.width,0.85f*Screen.height, 0.15f*Screen.width,0.15f*Screen.height),"")){
		print("BACK");
		controlador=1;
	}
	
}
if(controlador==3){
	// The score screen has only three buckets; every ratio of 1.6 or more gets the same 2%
	// scaling.
	if((float)Screen.width/(float)Screen.height>=1.6f){
		GUI.Label(new Rect(-0.001f,-2,Screen.width*1.02f,Screen.height*1.02f),Scoore);
	
	}
	if((float)Screen.width/(float)Screen.height<1.6f&&(float)Screen.width/(float)Screen.height>=1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.05f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),Scoore);
	
	}
	if((float)Screen.width/(float)Screen.height<1.4f){
		GUI.Label(new Rect(-0.001f*Screen.width,0.14f*Screen.height,Screen.width*1.02f,Screen.height*1.02f),Scoore);
	
	}
	GUI.color=Color.yellow;
	// PlayerPrefs.GetInt returns 0 for a missing key, so unfilled places show 0.
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.09f,Screen.width,Screen.height),"1 - "+PlayerPrefs.GetInt("pont1"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.18f,Screen.width,Screen.height),"2 - "+PlayerPrefs.GetInt("pont2"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.27f,Screen.width,Screen.height),"3 - "+PlayerPrefs.GetInt("pont3"));
	GUI.color=Color.black;
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.36f,Screen.width,Screen.height),"4 - "+PlayerPrefs.GetInt("pont4"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.45f,Screen.width,Screen.height),"5 - "+PlayerPrefs.GetInt("pont5"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.54f,Screen.width,Screen.height),"6 - "+PlayerPrefs.GetInt("pont6"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.63f,Screen.width,Screen.height),"7 - "+PlayerPrefs.GetInt("pont7"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.72f,Screen.width,Screen.height),"8 - "+PlayerPrefs.GetInt("pont8"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.81f,Screen.width,Screen.height),"9 - "+PlayerPrefs.GetInt("pont9"));
	GUI.Label(new Rect(Screen.width*0.7f,Screen.height*0.90f,Screen.width,Screen.height),"10- "+PlayerPrefs.GetInt("pont10"));
	// Forces the large skin for the last-score label whatever the width. The next OnGUI call
	// resets the skin at its top.
	GUI.skin=semfundo;
	GUI.color=Color.red;
	// The last run's score, as stored by salvaponto.
	GUI.Label(new Rect(Screen.width*0.457f,Screen.height*0.76f,(Screen.width/5),(Screen.height/5)),""+PlayerPrefs.GetInt("lastpoint"));

	if(GUI.Button(new Rect(0*Screen.width,0.85f*Screen.height, (Screen.width/5),(Screen.height/5)),"")){
		print("BACK");
		controlador=0;
	}
}

}
}
