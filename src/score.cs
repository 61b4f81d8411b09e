using UnityEngine;

public class score : MonoBehaviour {

	public Texture2D lhamascore;
	public Texture2D meio;
	public string text1;
	public static int posi;
	public static int PASSAPONTO;

	public float bonus;

	public float ponto;
	public float pontoanterior;
	public float anterior;
	public float modu;
	public float TIME;//temporizador
	public int fator;
	public bool foi;
	public static bool pause;

	public GUISkin semfundo;
	public GUISkin semfundo40;


	public static bool gobonus;

	public GameObject camer;

	void Start () {
		// Statics keep their values across scene loads, so they are reset here.
		posi=0;
		TIME=0;
		ponto=0;
		fator=5;
		foi=false;
		pause=false;
		// Any other stored value leaves the AudioSource as it was.
		if (PlayerPrefs.GetInt("soom") == 1){ camer.GetComponent<AudioSource>().enabled = true; }
		else if (PlayerPrefs.GetInt("soom") == 0){ camer.GetComponent<AudioSource>().enabled = false; }
	}

	void Update () {
		//tratamento temporizador
		if(((anterior==0&&posi==0)||(anterior==14&&posi==14))&&ponto > 0){///se não estiver alternando posições
			TIME += Time.deltaTime; //1s em 1s
			if(TIME >= 1){//se TIME está maior que 1 segundo...diminua os pontos
				ponto--;		//...diminua os pontos
				TIME=0;		//...reinicie o TIME.
			}
		}



		// Decrementing pontoanterior makes it differ from ponto, so the scoring below runs on any
		// frame with a move. modu is never negative.
		if(anterior > posi) {
			modu = anterior - posi;
			pontoanterior--;
		}
		if(anterior < posi) {
			modu = posi - anterior;
			pontoanterior--;
		}
		if(anterior == posi) {
			modu=posi - anterior;
		}


		//inputs					//gambiarra do par I A que não pestanejam
		if((anterior==0&&posi==1)||(anterior==1&&posi==0)||(anterior==13&&posi==14)||(anterior==14&&posi==13)) fator=5;
		if((anterior==1&&posi==2)||(anterior==13&&posi==12)) fator=10;
		// foi records which end the last full swing reached. The 95 bonus is paid only on reaching
		// the opposite end.
		if(!foi&&anterior==13&&posi==14){//foi é uma flag pra saber que o inicio par é I .... false = A, true = I
			foi=true;
			bonus=95;
		}
		if(foi&&anterior==1&&posi==0){
			foi=false;
			bonus=95;
		}

		if((ponto!=pontoanterior)&&gobonus){
			// Example: bonus 95, score 100, move 1, factor 5 gives (95+100+5)*110/100 = 220. The
			// whole sum is raised 10% and cut to a whole number, and gobonus is cleared so it
			// applies once.
			ponto=(bonus+ponto+(modu*fator))*110/100;///*1.1 (10% de bonus) ps: o bonus zera de quando em quando, por isso tenho que multiplicar todo o resto e nao soh o bonus
			ponto=(int)ponto;
			gobonus=false;
		}
		else if((ponto!=pontoanterior)&&!gobonus){//fix do bonus: soh envia bonus quando esta certo. se nao esta certo, volta efeito para normal
			ponto=bonus+ponto+(modu*fator);
		}
		bonus=0;//bonus soh eh dado UMA vez, depois zera e entra na conta


		// Saved only after scoring, because the checks above compare against last frame's values.
		anterior = posi;
		pontoanterior = ponto;


		///variavel detectora de tap na parte de cima da tela ou ESC
		PASSAPONTO=(int)ponto;
		// && binds before ||, so Escape always toggles, but a click toggles only in the top fifth
		// (mousePosition y counts from the bottom).
		if(Input.GetKeyDown(KeyCode.Escape)||Input.GetMouseButtonDown(0)&&Input.mousePosition.y > Screen.height*0.8f)
		{
			pause=!pause;
		}
	}


	void OnGUI(){

		if(Screen.width > 800) {
			GUI.skin = semfundo40;
		}
		if(Screen.width <= 800) {
			GUI.skin = semfundo;
		}



		if(lhamatrig.A1!=2 && Time.timeScale==1){
			//parte do layout, ficarah a critério do programador
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),lhamascore);
			text1 = ""+ponto;
			if((float)Screen.width / (float)Screen.height > 1.6)
				GUI.Label(new Rect(Screen.width*0.33f,Screen.height*0.065f,Screen.width*0.5f,Screen.height*0.5f),text1);
			if((float)Screen.width / (float)Screen.height < 1.6)
				GUI.Label(new Rect(Screen.width*0.33f,Screen.height*0.05f,Screen.width*0.5f,Screen.height*0.5f),text1);


			if (pause == true)
			{
				print(""+Time.timeScale);
				Time.timeScale = 0;
			}
			else
			{
				print(""+Time.timeScale);
				Time.timeScale = 1;
			}
		}
		if(Time.timeScale==0){//se estiver pausado...
			// Escape and the top tap toggle pause in Update; the paused screen resumes once it is off.
			if(!pause || GUI.Button(new Rect(Screen.width*0.29f,Screen.height*0.5f,Screen.width*0.25f,Screen.height*0.25f), ""))
			{
				print("saiu2");
				pause = false;
				Time.timeScale = 1;
			}else{
				if(((float)Screen.width/(float)Screen.height) >= 1.5f){
					GUI.Label(new Rect(Screen.width*0.19f,Screen.height*1/10,Screen.width*9/10,Screen.height*9/10),meio);
					if(GUI.Button(new Rect(Screen.width*0.59f,Screen.height*0.5f,Screen.width*0.25f,Screen.height*0.25f), ""))
					{
						// timeScale is global and survives scene loads, so it is reset before
						// loading the menu.
						pause = false;
						Time.timeScale = 1;
						Application.LoadLevel("MenuEZ");
					}
				}
				if(((float)Screen.width/(float)Screen.height) >= 1.2f && ((float)Screen.width/(float)Screen.height) < 1.5f){
					GUI.Label(new Rect(Screen.width*1/10,Screen.height*1/10,Screen.width*9/10,Screen.height*9/10),meio);
					if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.5f,Screen.width*0.25f,Screen.height*0.25f), ""))
					{
						pause = false;
						Time.timeScale = 1;
						Application.LoadLevel("MenuEZ");
					}
				}
				if(((float)Screen.width/(float)Screen.height) < 1.2f){
					GUI.Label(new Rect(Screen.width*0.05f,Screen.height*1/10,Screen.width*9/10,Screen.height*9/10),meio);
					if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.5f,Screen.width*0.25f,Screen.height*0.25f), ""))
					{
						pause = false;
						Time.timeScale = 1;
						Application.LoadLevel("MenuEZ");
					}
				}
			}
		}
	}
}
