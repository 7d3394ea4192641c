/*
 * Boot step: Awake sets the static isFocus1 flag and locks portrait orientation, and Start loads
 * scene index 1 asynchronously, yielding until the load finishes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

    private bool focus;
    private adsUnity _status;
    public static bool isFocus1;

    public adsUnity status
    {
        get { return _status; }
        private set { _status = value; }
    }
    private void Awake()
    {
        isFocus1 = true;
        Screen.orientation = ScreenOrientation.Portrait;

    }

    IEnumerator Start()
    {
        MelvoNorCall.GetInstance().logi("Loading Start ");
        AsyncOperation async = Application.LoadLevelAsync(1);
        yield return async;
    }


}
