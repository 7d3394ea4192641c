using UnityEngine;

/// <summary>
/// The player's level, saved in PlayerPrefs under "level" (1 at first), and the level-up canvas
/// whose being open holds back the room's touches and panels.
/// </summary>
public class LevelManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public int level;
    public GameObject levelUpCanvas;

    public void Startup()
    {
        level = PlayerPrefs.GetInt("level", 1);
        // No level-up is pending when the room opens.
        levelUpCanvas.SetActive(false);
        MelvoNorCall.GetInstance().logi("LevelManager Startup level:" + level);
        status = ManagerStatus.Started;
    }
}
