using UnityEngine;

public class movtex : MonoBehaviour {
	public int numFrame;
	public int curFrame;
	/// <summary>
	/// Static, so every instance shares the same base row.
	/// </summary>
	public static int vaivolta;
	public float tiime;
	public Texture lhama1;
	public Texture lhama2;
	public Texture lhama3;
	public Texture lhama4;
	public Texture lhama5;
	public int pulo;
	public float controlatempo = 1.0F;

	// Use this for initialization
	public static int numLhama = 1;
	void Start () {
		if(numLhama == 1){
			gameObject.renderer.material.mainTexture = lhama1;
		}
		if(numLhama == 2){
			gameObject.renderer.material.mainTexture = lhama2;
		}
		if(numLhama == 3){
			gameObject.renderer.material.mainTexture = lhama3;
		}
		if(numLhama == 4){
			gameObject.renderer.material.mainTexture = lhama4;
		}
		if(numLhama == 5){
			gameObject.renderer.material.mainTexture = lhama5;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// A jump starts only once the current cycle has reached frame 4. It restarts the cycle on
		// the jump row.
		if(Input.GetMouseButton(0)&&curFrame>=4){
		pulo=2;
		
			curFrame=0;
			}
			
		// The jump row lasts until the frame count reaches 4 again.
		if(pulo==2&&curFrame>=4){
			pulo=0;
		}
		

		
		
		
		tiime += Time.deltaTime/controlatempo;
		// Frames advance every 0.3 s of scaled time, and the counter is reset rather
		// than carried over.
		if(tiime >0.3F){
			curFrame ++;
			tiime =0;
			
		}
		
			// The sheet has four rows. The row is vaivolta plus pulo, so pulo 2 moves two rows:
			// vaivolta 1 becomes 3, an offset of 0.75.
			renderer.material.mainTextureOffset = new Vector2(1.0f/numFrame *curFrame,(vaivolta+pulo)/4.0f);	
	}
	


}
