/*
 * Each time it is enabled, it sets its Text or TextMesh, as chosen by textMeshbool, to the
 * translation of STRING.
 */
using UnityEngine;
using UnityEngine.UI;

public class tx_LOC : MonoBehaviour {

	public string STRING;
	public bool textMeshbool;
	void OnEnable(){
		if(!textMeshbool){
			gameObject.GetComponent<Text>().text = TextManager.GetText(STRING);
		}else{
			gameObject.GetComponent<TextMesh>().text = TextManager.GetText(STRING);
		}




	}
}
