/*
 * Starts an asynchronous load of scene index 1 and waits for it to finish.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading1 : MonoBehaviour
{
    IEnumerator Start()
    {
        MelvoNorCall.GetInstance().logi(" Loading1 Start");
        AsyncOperation async = Application.LoadLevelAsync(1);
        yield return async;
    }
}
