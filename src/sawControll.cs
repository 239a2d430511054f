/*
 * Shows the saw only when itemchil is 1 and hides it otherwise, then disables itself so the choice
 * is made once.
 */
using UnityEngine;

public class sawControll : MonoBehaviour 
{

	public sawControll ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(itemcontroller.itemchil == 1)
		{
			gameObject.SetActive(true);
			GetComponent<sawControll>().enabled = false;
		}
		
		if(itemcontroller.itemchil != 1)
		{
			gameObject.SetActive(false);
			GetComponent<sawControll>().enabled = false;
		}
	}
}
