using UnityEngine;

public class MuzzleFlash : MonoBehaviour {

	Light lightComp;
	public float Speed = 1f;

	// Use this for initialization
	void Start () {
		lightComp = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		if(lightComp != null){
			if(lightComp.intensity > 0){
				lightComp.intensity -= Speed * Time.deltaTime;
			}
			if(lightComp.intensity < 0.05){
				lightComp.intensity = 0;
			}
		}
	}
}
