using UnityEngine;

/// <summary>
/// Kill zone. It ends the run by setting the shared static read by lhamatrig.
/// </summary>
public class mataacoitada : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter ( Collider other ){
		
	
		
		// Only colliders tagged matalhama trigger a death here.
		if(other.collider.tag == "matalhama")
			{
				lhamatrig.A1= 2;
			}
		}
}
