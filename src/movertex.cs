using UnityEngine;

public class movertex : MonoBehaviour {
	
	
	public int numFrame;
	public int curFrame;
	public float demora;
	public float tiime;
	public float controlatempo = 1.0F;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// controlatempo divides the step, so 2 halves it.
		tiime += Time.deltaTime/controlatempo;
		// The frame advances on every frame while the scaled time has an odd integer part, so
		// advancing comes in bursts.
		if((int)(tiime*demora)%2==1){
		curFrame ++;
		}
		
					
		// Offset steps by 1/numFrame per frame. With numFrame 4, frame 5 gives 1.25, which repeats
		// the strip if the texture wraps.
		renderer.material.mainTextureOffset = new Vector2(1.0f/numFrame *curFrame,0);
		print (renderer.material.mainTextureOffset);
	}
}
