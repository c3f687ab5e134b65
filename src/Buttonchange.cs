/*
 * Switches between gun mode and car mode on each btnclick call, toggling objects held by the
 * Activedeactivecargun singleton, which must already have run Awake before the first click.
 */
using UnityEngine;

public class Buttonchange : MonoBehaviour {	
	private bool isclick;
				
	
	// Use this for initialization
	void Start () {
	
	}
	public void btnclick()
	{
		// Odd-numbered clicks show the gun player and hide gas and brake, and even-numbered clicks
		// reverse that. MiniCanvastwo and canvasRcc are only ever shown here.
		if(!isclick)
		{
			Activedeactivecargun.Instance.Gunplayer.SetActive(true);
			Activedeactivecargun.Instance.MiniCanvastwo.SetActive (true);
			Activedeactivecargun.Instance.Brakebtn.SetActive (false);
			Activedeactivecargun.Instance.Racegasbtn.SetActive (false);
			isclick = true;

		}
		else if(isclick)
		{
			Activedeactivecargun.Instance.Gunplayer.SetActive(false);
			Activedeactivecargun.Instance.canvasRcc.SetActive(true);
			Activedeactivecargun.Instance.Brakebtn.SetActive (true);
			Activedeactivecargun.Instance.Racegasbtn.SetActive (true);
			
			isclick=false;

		}
	}


	// Update is called once per frame
	void Update () {

	}
}
