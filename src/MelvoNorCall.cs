/*
 * Connects the Unity game to an Android Java class, in both directions. On Start, the component
 * gives Java its GameObject name. Calls out to Java (ads, logging, toasts) each build a
 * short-lived AndroidJavaClass. Incoming reward callbacks parse a count and credit coins through
 * Managers.Coin. The third reward callback instead forwards the stored reward key to adsUnity, so
 * setRewardKey must be called before it or nothing happens. The file also has UI helpers that hide
 * an object by path or replace matching Text labels, and a fixed lookup of item names.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Bridge between Unity and the Android class com.eldario.infa.u2jgame. Its public methods taking
/// one string can be reached by Java callbacks sent to this object's name.
/// </summary>
public class MelvoNorCall : MonoBehaviour
{
    /// <summary>
    /// Only GetInstance assigns this; a component added to a scene some other way leaves it null.
    /// </summary>
    public static MelvoNorCall instance;
    private System.DateTime mlastTime = new DateTime(20000, DateTimeKind.Local);
    private int mMaxAdsInterval = 1;

    /// <summary>
    /// Null until setRewardKey runs; yx_addreward_t3 does nothing while it is null or empty.
    /// </summary>
    private String mRewardKey = null;//唯一性id
    void Awake()
    {


    }
    /// <summary>
    /// Lazily creates a GameObject named "MelvoNorCall" that survives scene loads, so the name
    /// later sent to Java keeps pointing at a live receiver.
    /// </summary>
    public static MelvoNorCall GetInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject("MelvoNorCall");
            DontDestroyOnLoad(gameObject);
            instance = gameObject.AddComponent<MelvoNorCall>();
        }
        return instance;
    }

    void Start()
    {
        // Repeats the persistence marking so that an instance placed directly in a scene, not made
        // by GetInstance, also survives scene loads.
        DontDestroyOnLoad(this.gameObject);

        Debug.Log("eldario: MelvoNorCall Start gamename:" + gameObject.name);
        // The current gameObject.name is handed to Java as the callback target, so renaming the
        // object after Start would misroute the Java callbacks.
        AndroidJavaClass jclass = new AndroidJavaClass("com.eldario.infa.u2jgame");
        jclass.CallStatic("setRewardObjName", gameObject.name, "MelvoNorCall Start setRewardObjName  log  dsfjs88099");

        mlastTime = System.DateTime.Now;
    }

    public void setRewardKey(string rewardKey)
    {
        this.mRewardKey = rewardKey;
    }

    /// <summary>
    /// Only logs; the payload is ignored, and the same is true of RewardPlayFail.
    /// </summary>
    public void RewardPlaySuccess(string param)
    {
        Debug.Log("eldario: MelvoNorCall RewardPlaySuccess");
    }
    public void RewardPlayFail(string param)
    {
        Debug.Log("eldario: MelvoNorCall RewardPlayFail");
    }

    /// <summary>
    /// Hands the money string to yx_addreward_t1, so it is credited as coins under the same parsing
    /// rules.
    /// </summary>
    public void chargeMoney(string money)
    {
        Debug.Log("eldario: MelvoNorCall chargeMoney   money:" + money);
        yx_addreward_t1(money);
    }
    public void yx_addreward_t1(string strcount)
    {
        Debug.Log("eldario MelvoNorCall yx_addreward_t1  df43h54");
        int value = 0;
        // Empty, null, non-integer or out-of-range text such as "12.5" or "3000000000" fails to
        // parse and credits nothing. A negative value such as "-5" parses and is passed to
        // AddCoins unchanged.
        if (Int32.TryParse(strcount, out value))
        {
            Debug.Log("eldario MelvoNorCall yx_addreward_t1 22 dsf3 value:" + value);
            Managers.Coin.AddCoins(value);
        }
    }

    /// <summary>
    /// Parses and logs the count but grants nothing.
    /// </summary>
    public void yx_addreward_t2(string strcount)
    {
        Debug.Log("eldario: MelvoNorCall yx_addreward_t2   dft4");

        int value = 0;
        if (Int32.TryParse(strcount, out value))
        {
            Debug.Log("eldario MelvoNorCall yx_addreward_t2 22 adf value:" + value);
        }
    }
    public void yx_addreward_t3(string strcount)
    {
        Debug.Log("eldario: MelvoNorCall yx_addreward_t3  df4tsd");

        // A null or empty key skips the adsUnity call, so this callback has no effect until
        // setRewardKey has stored a key.
        if (this.mRewardKey != null && this.mRewardKey.Length > 0)
        {
            adsUnity.Instance.IzAS_OdgledaoVideo(this.mRewardKey);
        }


    }
    public void yx_rewardFail_t3(string strcount)
    {
        Debug.Log("eldario: MelvoNorCall yx_rewardFail_t3 dgfdg4");
    }

    /// <summary>
    /// Builds and disposes a Java class handle for each call. showadsInterval sends the same
    /// arguments to the same Java method.
    /// </summary>
    public void showads(string posname, string log)
    {
        AndroidJavaClass jclass = new AndroidJavaClass("com.eldario.infa.u2jgame");
        jclass.CallStatic("showPosAds", posname, log);
        jclass.Dispose();
    }
    public void showadsInterval(string posname, string log)
    {
        AndroidJavaClass jclass = new AndroidJavaClass("com.eldario.infa.u2jgame");
        jclass.CallStatic("showPosAds", posname, log);
        jclass.Dispose();
    }

    public void logi(string log)
    {
        AndroidJavaClass jclass = new AndroidJavaClass("com.eldario.infa.u2jgame");
        jclass.CallStatic("logi", log);
        jclass.Dispose();
    }


    /// <summary>
    /// With a transform, resolves a relative path beneath it using Transform.Find. With null,
    /// searches the scene using GameObject.Find, which skips inactive objects. Only the first match
    /// is hidden; a miss is logged through Java.
    /// </summary>
    public void FindObjHide(Transform trans,string pathname)
    {

        if (trans != null)
        {
            Transform bgt1 = trans.Find(pathname);

            if (bgt1 != null)
            {


                bgt1.gameObject.SetActive(false);
                return;
            }
            logi("MelvoNorCall FindObjHide can't not find pathname:" + pathname);
        }
        else {
            GameObject node = GameObject.Find(pathname);
            if (node != null)
            {
                node.SetActive(false);
                return;
            }
            logi("MelvoNorCall FindObjHide can't not find pathname:" + pathname);
        }
    }


    /// <summary>
    /// Walks all descendants depth-first, excluding root itself. Any Text whose content contains
    /// curText, compared case-insensitively, has its whole content replaced. Example: curText
    /// "coin" matches "Get 5 Coins", and that label becomes exactly newText.
    /// </summary>
    public void DeepFindChildChangeText(Transform root, string curText, string newText)
    {
        logi("MelvoNorCall DeepFindChildChangeText curText:" + curText + ", newText" + newText);

        foreach (Transform t in root)
        {
            Text text = t.GetComponent<Text>();
            if (text != null)
            {
                if(text.text.ToLower().Contains(curText.ToLower()) == true)
                {
                    text.text = newText;
                }
            }

            DeepFindChildChangeText(t, curText, newText);
        }
    }


    event Action onRewardVideoAdSuccessEvent;
    /// <summary>
    /// Plain assignment, so a new handler replaces the previous one instead of being added
    /// alongside it.
    /// </summary>
    public void setRewardVideoAdSuccessEvent(Action videoevt)
    {
        this.onRewardVideoAdSuccessEvent = videoevt;
    }




    /// <summary>
    /// Credits through AddCoins with the same parsing as yx_addreward_t1.
    /// </summary>
    public void yx_addGem_t1(string strcount)
    {
        Debug.Log("eldario MelvoNorCall yx_addGem_t1  df43h54");
        int value = 0;
        if (Int32.TryParse(strcount, out value))
        {
            Debug.Log("eldario MelvoNorCall yx_addGem_t1 22 dsf3 value:" + value);
            Managers.Coin.AddCoins(value);
        }
    }

    /// <summary>
    /// Parses and logs the count; no currency is added.
    /// </summary>
    public void yx_addCoin_t2(string strcount)
    {
        Debug.Log("eldario: MelvoNorCall yx_addCoin_t2   dft4");

        int value = 0;
        if (Int32.TryParse(strcount, out value))
        {
            Debug.Log("eldario MelvoNorCall yx_addCoin_t2 22 adf value:" + value);
        }
    }

    public String getEn2Ch(string enstr)
    {

        return this.getEn2Ch2(enstr);
    }

    /// <summary>
    /// Uses exact, case-sensitive string equality, and the first matching branch returns. An
    /// unlisted name such as "Red Wall", or different casing, yields "". A null argument throws
    /// when Equals is called on it.
    /// </summary>
    public String getEn2Ch2(string enstr)
    {
        if (enstr.Equals("Pink Stripes Wall") == true)
        {
            return "粉红色条纹墙";
        }
        if (enstr.Equals("Purple Wall") == true)
        {
            return "紫墙";
        }
        if (enstr.Equals("Yellow Wall") == true)
        {
            return "黄墙";
        }
        if (enstr.Equals("Green Wall") == true)
        {
            return "绿墙";
        }
        if (enstr.Equals("Navy Blue Wall") == true)
        {
            return "海军蓝墙";
        }


        if (enstr.Equals("Bathroom Sink") == true)
        {
            return "浴室水槽";
        }
        if (enstr.Equals("Modern Sink") == true)
        {
            return "现代水槽";
        }
        if (enstr.Equals("Harts Sink") == true)
        {
            return "心池";
        }


        if (enstr.Equals("Blue Rug") == true)
        {
            return "蓝地毯";
        }
        if (enstr.Equals("Cute Oval Rug") == true)
        {
            return "可爱椭圆形地毯";
        }
        if (enstr.Equals("Colorful Rug") == true)
        {
            return "彩色地毯";
        }

        if (enstr.Equals("Abstract Rug") == true)
        {
            return "抽象地毯";
        }

        if (enstr.Equals("Oval Rug") == true)
        {
            return "椭圆形地毯";
        }




        if (enstr.Equals("Romantic Tiles") == true)
        {
            return "浪漫瓷砖";
        }
        if (enstr.Equals("Purple Tiles") == true)
        {
            return "紫色瓷砖";
        }
        if (enstr.Equals("Ceramic Tiles") == true)
        {
            return "瓷砖";
        }
        if (enstr.Equals("Golden Tiles") == true)
        {
            return "金砖";
        }
        if (enstr.Equals("Blue Ceramic Tiles") == true)
        {
            return "蓝色瓷砖";
        }
        if (enstr.Equals("Blue Ceramic Tiles") == true)
        {
            return "蓝色瓷砖";
        }
        if (enstr.Equals("Blue Ceramic Tiles") == true)
        {
            return "蓝色瓷砖";
        }

        if (enstr.Equals("Modern Kitchen") == true)
        {
            return "现代厨房";
        }
        if (enstr.Equals("Romantic Kitchen") == true)
        {
            return "浪漫厨房";
        }
        if (enstr.Equals("Green Kitchen") == true)
        {
            return "绿色厨房";
        }
        if (enstr.Equals("Summer Magic Kitchen") == true)
        {
            return "夏日魔幻厨房";
        }
        if (enstr.Equals("Blue Kitchen") == true)
        {
            return "蓝色厨房";
        }


        if (enstr.Equals("Blue Magic Tablecloth") == true)
        {
            return "蓝色魔法桌布";
        }
        if (enstr.Equals("Yellow Tablecloth") == true)
        {
            return "黄色桌布";
        }
        if (enstr.Equals("Pink Stripes Tablecloth") == true)
        {
            return "粉色条纹桌布";
        }
        if (enstr.Equals("Checkered Tablecloth") == true)
        {
            return "方格桌布";
        }
        if (enstr.Equals("Purple Tablecloth") == true)
        {
            return "紫色桌布";
        }


        if (enstr.Equals("Pink Curtain") == true)
        {
            return "粉色窗帘";
        }
        if (enstr.Equals("Classic Window") == true)
        {
            return "经典窗户";
        }
        if (enstr.Equals("Flower Magic Window") == true)
        {
            return "鲜花窗户";
        }
        if (enstr.Equals("Retro Window") == true)
        {
            return "复古窗户";
        }
        if (enstr.Equals("Winter Window") == true)
        {
            return "冬季窗户";
        }




        return "";
    }

    /// <summary>
    /// Calls the Java ShowToast method synchronously and returns the string Java gives back.
    /// </summary>
    public string ShowToast(string strToast)
    {
        AndroidJavaClass jclass = new AndroidJavaClass("com.eldario.infa.u2jgame");
        string retstr = jclass.CallStatic<string>("ShowToast", strToast);
        jclass.Dispose();

        return retstr;
    }
}
