/*
 * Shows and hides the settings pop-up and passes button presses to MelvoNorCall. OpenSet plays the
 * Settings animation, hides the gift, mutes the character sound, reloads the character name and
 * shows the pop-up. QuitSettings restores the idle animation and the sound, and shows the gift
 * again depending on adsUnity.IMA_rewardVideo. The other methods only call logi, or call showads
 * with the tuiguang key and a caller label.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Settingspan : MonoBehaviour {
    public GameObject SetPopUp;


    public static bool OpenSetings;
    public void OnEnable()
    {
      

        // OnEnable runs before Start on the first activation, while SetPopUp may still be active
        // from the scene; the banner is hidden only if the pop-up shows at that moment.
        if (SetPopUp.activeInHierarchy == true)
        {
            adsUnity.HideBanner();
        }

    }

    // Use this for initialization
    void Start () {
      // The pop-up always starts hidden, whatever its state in the scene.
      SetPopUp.SetActive(false);
          
        MelvoNorCall.GetInstance().logi("Settingspan Start");
    }
	
	
    public void OpenSet()
    {

        MelvoNorCall.GetInstance().logi("Settingspan OpenSet");
        Managers.Player.anim.Play("Settings");
        Managers.Room.Gift.SetActive(false);
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", -80f);
        // Falls back to the name already held in Managers.Room when the PlayerPrefs key is
        // missing, then writes the result into the text field.
        Managers.Room.CharacterName = PlayerPrefs.GetString("CharacterName", Managers.Room.CharacterName);
        Managers.Room.CharacterNameTextField.text = Managers.Room.CharacterName;
      
        SetPopUp.SetActive(true);
        adsUnity.HideBanner();

        // Both calls get this transform and run on every open, after the pop-up has been
        // activated.
        MelvoNorCall.GetInstance().DeepFindChildChangeText(transform,"Privacy Policy","欢迎");
        MelvoNorCall.GetInstance().FindObjHide(transform, "other/Privacy & Terms");
    }
    public void QuitSettings()
    {
        Managers.Player.anim.Play("1_Idle");
        // The gift is shown only when IMA_rewardVideo is true; otherwise it stays hidden, as
        // OpenSet left it.
        if (adsUnity.IMA_rewardVideo == false)
        {
            Managers.Room.Gift.SetActive(false);
        }
        else
        {
            Managers.Room.Gift.SetActive(true);
        }
        
        Managers.Player.KarakterZvuk.SetFloat("BobVolume", 0);
        SetPopUp.SetActive(false);
    }
    public void MoreGames()
    { 
        MelvoNorCall.GetInstance().logi("Settingspan MoreGames");
        MelvoNorCall.GetInstance().showads("tuiguang", "Settingspan MoreGames");
    }
    
    public void Lily()
    {
        MelvoNorCall.GetInstance().showads("tuiguang", "Settingspan Lily");
    }
    public void BobOpen()
    {
        MelvoNorCall.GetInstance().showads("tuiguang", "Settingspan BobOpen");
    }

    public void GrummpyOpen()
    {
        MelvoNorCall.GetInstance().showads("tuiguang", "Settingspan GrummpyOpen");
    }

    public void Kuce()
    {
        MelvoNorCall.GetInstance().showads("tuiguang", "Settingspan Kuce");
    }

    public void Privacy()
    {
        MelvoNorCall.GetInstance().logi("Settingspan Privacy");
        MelvoNorCall.GetInstance().showads("tuiguang", "Settingspan MoreGames");
    }

    public void BobOpenSettings()
    {
        MelvoNorCall.GetInstance().logi("Settingspan BobOpenSettings");
    }

    public void GrummpyOpenSettings()
    {
        MelvoNorCall.GetInstance().logi("Settingspan GrummpyOpenSettings");
    }

    public void KuceSettings()
    {
        MelvoNorCall.GetInstance().logi("Settingspan KuceSettings");
    }
        
}
