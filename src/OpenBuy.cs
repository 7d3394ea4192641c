/*
 * Clicking this object opens the shared buy panel for item index Broj.
 */
using UnityEngine;

public class OpenBuy : MonoBehaviour
{

    public int Broj;
	
	public OpenBuy()
	{
		
		
	}
	
	public void OnMouseDown()
	{
	
	    SminkanjeManager.instance.Buy(Broj);
	   
	}
}
