/*
 * Holds the player's coin count and loads it on Startup from PlayerPrefs key "coins", with 50 when
 * the key is absent. Every add or remove writes it back and mirrors it to the UI text and the
 * supermarket TextMesh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public Text coinDisplay;
    public TextMesh coinDisplaySupermarket;

    public int value;

    public ManagerStatus status {
        get { return _status; }
        private set { _status = value; }
    }

    public void Startup()
    {
        MelvoNorCall.GetInstance().logi("CoinManager Startup name:" + gameObject.name);

        value = PlayerPrefs.GetInt("coins", 50);
        coinDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
        status = ManagerStatus.Started;
        StartCoroutine(JustWaithASec(1));
    }

    public void Update() {
    }

    public void AddCoins(int amount) {
        MelvoNorCall.GetInstance().logi("CoinManager AddCoins amount:" + amount);

        // No clamp is applied. AddCoins refreshes the two displays only while scene index 1 is
        // loaded, but the saved value always changes.
        value = value + amount;
        PlayerPrefs.SetInt("coins", value);
        if(Application.loadedLevel == 1) {
            coinDisplay.text = value.ToString();
            coinDisplaySupermarket.text = value.ToString();
        }
    }

    public void RemoveCoins(int amount) {
        MelvoNorCall.GetInstance().logi("CoinManager RemoveCoins amount:" +amount);
        // The count can go below zero, so callers must check first; BuyFood does, so 50 coins
        // minus a 30-coin item leaves 20.
        value = value - amount;
        PlayerPrefs.SetInt("coins", value);
        coinDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
    }

    private IEnumerator JustWaithASec(float Time) {
        yield return new WaitForSeconds(Time);
    }

}
