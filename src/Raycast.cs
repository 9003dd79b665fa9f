/*
 * Each frame, moves a marker to the point where the mouse ray hits a collider.
 */
using UnityEngine;

public class Raycast : MonoBehaviour {

	public GameObject 		moveThis;
	public RaycastHit 		hit;
	public GameObject[] 	createThis;
	public float 			cooldown;
	public float 			changeCooldown;
	public int 				selected;
	public GUIText 			writeThis;
	private float 			rndNr;
	
	// Use this for initialization
	void Start () 
	{
		writeThis.text=selected.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(cooldown>0)
			cooldown-=Time.deltaTime;
		
		if(changeCooldown>0)
			changeCooldown-=Time.deltaTime;

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Physics.Raycast(ray, out hit))
		{
			moveThis.transform.position=hit.point;
			
			// While the left button is held, it spawns the selected prefab at the marker, at most
			// once every 0.1 s.
			if(Input.GetMouseButton(0) && cooldown <=0)
			{
				Instantiate(createThis[selected],moveThis.transform.position,moveThis.transform.rotation);
				cooldown=0.1f;
			}
		}
		
		

		
		// Space and Up move forward through the prefab list and Down moves back, wrapping around
		// at both ends. With three prefabs, 2 goes to 0 and 0 goes to 2. The label shows the new
		// index.
		if(Input.GetKeyDown("space") && changeCooldown <=0)
		{
			selected++;
			if(selected>createThis.Length-1)
				selected=0;
				
			writeThis.text=selected.ToString();
			changeCooldown=0.1f;
		}
		
		if(Input.GetKeyDown(KeyCode.UpArrow) && changeCooldown <=0)
		{
			selected++;
			if(selected>createThis.Length-1)
				selected=0;
				
			writeThis.text=selected.ToString();
			changeCooldown=0.1f;
		}
		
		if(Input.GetKeyDown(KeyCode.DownArrow) && changeCooldown <=0)
		{
			selected--;
			if(selected<0)
				selected=createThis.Length-1;
				
			writeThis.text=selected.ToString();
			changeCooldown=0.1f;
		}
	}
}
