using UnityEngine;

public class Sum_TentIn_List2 : MonoBehaviour 
{
	public float XX, YY;
	public GameObject Sum, Butten, Player;
	public float Dis;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		XX = transform.position.x - Player.gameObject.transform.position.x;
		YY = transform.position.y - Player.gameObject.transform.position.y;
		
		if(XX <= Dis && XX >= -Dis && YY <= Dis && YY >= -Dis){
			Butten.SetActive(true);
		}
		else{
			Butten.SetActive(false);
		}
	}
}
