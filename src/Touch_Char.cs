/*
 * Turns touches on on-screen objects named "R" and "L" into the player's movement state. Each
 * frame, the first two touches are raycast from Camera1 up to 100 units. A touch on R or L sets
 * Right or Left and lights the matching highlight. A touch ending over either button sets Wait.
 * With no touches, the state falls back to Wait unless the player is dashing.
 */
using UnityEngine;

public class Touch_Char : MonoBehaviour 
{
	public Player_Ctrl PC;
	public Ray ray;
	public Camera Camera1;
	public GameObject Push_R, Push_L;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount > 0){
			ray = Camera1.ScreenPointToRay(Input.GetTouch(0).position);
			
			RaycastHit Hit;
			
			if (Physics.Raycast (ray, out Hit, 100)){
				if(Hit.collider.gameObject.name == "R"){
					PC.PS = Player_State.Right;
					Push_L.SetActive(false);
					Push_R.SetActive(true);
				}
				if(Hit.collider.gameObject.name == "L"){
					PC.PS = Player_State.Left;;
					Push_L.SetActive(true);
					Push_R.SetActive(false);
				}
			}
		}
		// The second touch is checked after the first, so when two fingers hold different buttons,
		// the second finger decides the state.
		if(Input.touchCount > 1){
			ray = Camera1.ScreenPointToRay(Input.GetTouch(1).position);
			
			RaycastHit Hit;
			
			if (Physics.Raycast (ray, out Hit, 100)){
				if(Hit.collider.gameObject.name == "R"){
					PC.PS = Player_State.Right;
					Push_L.SetActive(false);
					Push_R.SetActive(true);
				}
				if(Hit.collider.gameObject.name == "L"){
					PC.PS = Player_State.Left;;
					Push_L.SetActive(true);
					Push_R.SetActive(false);
				}
			}
		}
		// Release checks run after the press checks, so a touch that ends this frame overrides the
		// direction it just set.
		if(Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){ 
				ray = Camera1.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit Hit;
				
				if (Physics.Raycast (ray, out Hit, 100)){
					if(Hit.collider.gameObject.name == "R"){
						PC.PS = Player_State.Wait;
						Push_L.SetActive(false);
						Push_R.SetActive(false);
					}
					if(Hit.collider.gameObject.name == "L"){
						PC.PS = Player_State.Wait;;
						Push_L.SetActive(false);
						Push_R.SetActive(false);
					}
				}
			}
		}
		if(Input.touchCount > 1){
			if(Input.GetTouch(1).phase == TouchPhase.Ended){ 
				ray = Camera1.ScreenPointToRay(Input.GetTouch(1).position);
				RaycastHit Hit;
				
				if (Physics.Raycast (ray, out Hit, 100)){
					if(Hit.collider.gameObject.name == "R"){
						PC.PS = Player_State.Wait;
						Push_L.SetActive(false);
						Push_R.SetActive(false);
					}
					if(Hit.collider.gameObject.name == "L"){
						PC.PS = Player_State.Wait;;
						Push_L.SetActive(false);
						Push_R.SetActive(false);
					}
				}
			}
		}
		// While Dash_ING is true, lifting every finger leaves the current state and highlights as
		// they are.
		if(Input.touchCount == 0 && !PC.Dash_ING){
			PC.PS = Player_State.Wait;;
			Push_L.SetActive(false);
			Push_R.SetActive(false);
		}
	}
}
