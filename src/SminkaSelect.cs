/*
 * Switches between the make-up areas by showing one of the Oci, usta and obrazi panels and
 * enabling the matching colliders, with gumica shown in each area. The two kapak colliders stay
 * enabled in every mode except ugasi. ugasi hides all panels, Dugmici and gumica and disables
 * every collider, and SminkanjeManager.Buy calls it before opening the buy panel.
 */
using UnityEngine;

public class SminkaSelect : MonoBehaviour
{
  public GameObject Dugmici;

  public GameObject Oci;
  public GameObject usta;
  public GameObject obrazi;

  public SphereCollider kapakl;
  public SphereCollider kapakd;
  public BoxCollider usne;
  public SphereCollider obrazl;
  public SphereCollider obrazd;

  public GameObject gumica;

  
  
  /// <summary>
  /// Starting state: the eye colliders are on but no panel is shown, so nothing is visible until a
  /// goto method runs.
  /// </summary>
  public void Start()
  {
  	
  	  kapakd.enabled=true;
	  kapakl.enabled=true;
	  usne.enabled=false;
	  obrazd.enabled=false;
	  obrazl.enabled=false;
	  gumica.SetActive(false);
	
  	
  	Oci.SetActive(false);
	usta.SetActive(false);
	obrazi.SetActive(false);
  }
  
  public void ugasi()
  {
    
  
    gumica.SetActive(false);
	obrazi.SetActive(false);
	usta.SetActive(false);
		
	Oci.SetActive(false);
	
	
    Dugmici.SetActive(false);
    
    
  	kapakd.enabled=false;
	  kapakl.enabled=false;
	  obrazd.enabled=false;
	  obrazl.enabled=false;
	  usne.enabled=false;
  }
	
  public void gotosminkaoci()
  {
  	
  	kapakd.enabled=true;
	kapakl.enabled=true;
	usne.enabled=false;
	obrazd.enabled=false;
	obrazl.enabled=false;
	  
  	gumica.SetActive(true);
  	
  	Oci.SetActive(true);
	usta.SetActive(false);
	obrazi.SetActive(false);
	

  }
  
  public void gotousta()
  {
   
   
	kapakd.enabled=true;
	kapakl.enabled=true;
	usne.enabled=true;
	obrazd.enabled=false;
	obrazl.enabled=false;   
   
    gumica.SetActive(true);
    
  	Oci.SetActive(false);
	usta.SetActive(true);
	obrazi.SetActive(false);
  }
  
  public void gotoobrazi()
  {
   
   
	kapakd.enabled=true;
	kapakl.enabled=true;
	usne.enabled=false;
	obrazd.enabled=true;
	obrazl.enabled=true;   
    gumica.SetActive(true);
  	
  	
  	
  	Oci.SetActive(false);
	usta.SetActive(false);
	obrazi.SetActive(true);
  }
}
