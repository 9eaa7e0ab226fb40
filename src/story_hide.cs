/*
 * At start, shows Hide and disables delete once the story number reaches SN; otherwise it does the
 * reverse.
 */
using UnityEngine;

public class story_hide : MonoBehaviour {
	public Story_Manager SM;
	public int SN;
	public GameObject Hide;
	public GameObject delete;

	void Start () {
		if(SM.Story_Number>=SN){
			Hide.SetActive(true);
			delete.SetActive(false);
		}
		else{
			Hide.SetActive(false);
			delete.SetActive(true);
		}
	}

}
