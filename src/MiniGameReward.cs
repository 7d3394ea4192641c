using UnityEngine;

/// <summary>
/// What a mini game keeps for its "double coins" video: the coins its round paid, paid once more by
/// RewardPlayer when adsUnity.IzAS_OdgledaoVideo reports the video watched.
/// </summary>
public class MiniGameReward : MonoBehaviour
{
    public int coinsEarned;

    public void RewardPlayer()
    {
        MelvoNorCall.GetInstance().logi(GetType().Name + " RewardPlayer coins:" + coinsEarned);
        Managers.Coin.AddCoins(coinsEarned);
        PlayerPrefs.Save();
    }
}
