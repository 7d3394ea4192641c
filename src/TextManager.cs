/*
 * Loads a .po translation file from Resources into a static Hashtable and looks up translated
 * strings by their source text. LoadLanguage parses msgid and msgstr pairs. It then toggles the
 * parent of every active tx_LOC so that each one's OnEnable reads its text again through GetText.
 * SetLanguage falls back to local_en when the requested file is missing. GetText returns the key
 * itself whenever no non-empty translation exists.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

public class TextManager : MonoBehaviour {
	
	static TextManager instance = null;
	
	//Hashtable to store the pair    Key | original text,   then |    Value | translated text
	private static Hashtable textTable;

	public static TextManager Instance1;
	
	// default ctor
	private TextManager() {}


	void Awake()
	{
		if (Instance1 == null)
		{
			Instance1 = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (Instance1 != this)
		{
			Destroy(gameObject);
		}
	}

	private static string tmpJez;

	public void SetLanguage( string lang ){
		TextManager.tmpJez="set-"+lang;

		if(TextManager.LoadLanguage (lang) == false){
			TextManager.LoadLanguage("local_en");
		}
	}


	
	/// <summary>
	/// Lazily creates a _LNG GameObject holding a TextManager; this is separate from Instance1,
	/// which Awake sets.
	/// </summary>
	static TextManager Instance
	{
		get
		{
			if (instance==null)
			{
				GameObject gameObject = new GameObject("_LNG");
				instance	= gameObject.AddComponent(typeof(TextManager)) as TextManager;
			}
			return instance;
		}
	}

	public static TextManager GetInstance(){
		return Instance;
	}
	
	public static bool LoadLanguage(string filename) {
		TextManager.tmpJez="Load-"+filename;
		TextManager.GetInstance ();
		if(filename == null) {
			textTable = null;
			return false;
		}
		
		string fullname = "Languages/"+ filename + ".po";
		TextAsset ta = Resources.Load(fullname,typeof(TextAsset)) as TextAsset;
		
		if(ta == null) {
			return false;
		}
		
		if(textTable == null) {
			textTable = new Hashtable();
		}
		
		textTable.Clear();
		
		StringReader fsr = new StringReader(ta.text);
		string ChString = null;
		string line, key = null, val = null;


		while ((line = fsr.ReadLine()) != null)
		{
			// For the line msgid "Hello" (13 characters), Substring(7, 13-8) drops the
			// seven-character prefix and the closing quote, which leaves Hello.
			if(line.StartsWith("msgid \""))  {
				line = line.Substring(7,line.Length-8);
				key = line;
				ChString = key;
				
			} else if(line.StartsWith("msgstr \""))  {
				
				line = line.Substring(8,line.Length-9);
				val = line;
				
			} else if(key!=null && val != null){
				textTable.Add(key,val);
				val = null;
				key = null;
				
			}else if(val == null && ChString != null){
				val = line;
				textTable.Remove (ChString);
				textTable.Add (ChString, val);
				
			}else if(ChString != null){
				val =  val +"\n"+ line;
				textTable.Remove (ChString);
				textTable.Add (ChString, val);
			}
			
		}
		// Commits the final pair when the file ends without a trailing separator line.
		if(key!=null && val != null){
			textTable.Add(key,val);
		}

		// FindObjectsOfType finds only active objects, so inactive tx_LOC components pick up the
		// new text the next time they are enabled.
		foreach (tx_LOC txAnClone in FindObjectsOfType(typeof(tx_LOC)) as tx_LOC[]) {
			//reinit for translation
			txAnClone.transform.parent.gameObject.SetActive(false);
			txAnClone.transform.parent.gameObject.SetActive(true);
		}
		
		fsr.Close();
		return true;
	}

	public static string GetText(string key)
	{
		// This key returns a fixed string before the table is consulted, whatever language is
		// loaded.
		if( "PRIVACY POLICY".Equals( key ) )
		{
			return "欢迎";
		}
		string val = key;
		if(key!=null && textTable!=null && textTable.ContainsKey(key))
		{
			string str = (string) textTable[key];
			// An empty translation falls back to the key itself.
			if(str.Length>0){
				val = str;
			}
		}
		return val;
	}

}
