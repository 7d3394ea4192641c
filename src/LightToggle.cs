/*
 * Switches the room between day and night, using the Light's enabled flag as the state. Each
 * Toggle flips that flag, sets Managers.Player.isAwake to match and adjusts the sleep need. It
 * also swaps the lamp and pet animations, the black screen, the star particles and the arrange
 * icon, then copies the new state onto every light in moreLights. Toggle runs from a click on this
 * object or through Lampa.
 */
using UnityEngine;

[RequireComponent(typeof(SphereCollider))]
[RequireComponent(typeof(Light))]
public class LightToggle : MonoBehaviour
{
    public Light[] moreLights;
    private Light lightToToggle;
    private Animator _anim;
    public Animator lamp;
    public ParticleSystem stars;
    public GameObject blackscreen;
    public GameObject lighteffect;
    public static float ambientIntensityON = 1.15f ;
    public static float ambientIntensityOFF = 1.15f;
    private AudioSource _toogleSound;
    public AudioSource _audioSrc;
    public AudioClip Play;

    public void Awake()
    {
        lightToToggle = GetComponent<Light>();
        _toogleSound = GetComponent<AudioSource>();
    }

    public void Start()
    {
        // Start matches the light to the current awake state, so the first Toggle goes in the
        // right direction.
        lightToToggle.enabled = Managers.Player.isAwake;
        
         if(Managers.Player.isAwake) {

            RenderSettings.ambientIntensity = ambientIntensityON;
        }
        else {
            
            RenderSettings.ambientIntensity = ambientIntensityON;
        }
        _anim = Managers.Player.anim;
    }
    public void Toggle()
    {
        _toogleSound.Play();
        
        if (lightToToggle.enabled)
        {
           print("enabled");
            lightToToggle.enabled = false;
            Managers.Player.isAwake = false;
            Managers.Player.sleep.IncSleepValue();

            _audioSrc.clip = Play;
            _audioSrc.volume = 1.0f;
            _audioSrc.Play();

            Debug.Log("Zove zvuk    Play");

            _anim.Play("Sleep Start");
            blackscreen.SetActive(true);
            // isAwake was set to false just above, so only adsUnity.IMA_rewardVideo decides
            // whether Speedup shows.
            if (adsUnity.IMA_rewardVideo && Managers.Player.isAwake == false)
            {
                Managers.Arrangement.Speedup.SetActive(true);
            
            }
            else {
                Managers.Arrangement.Speedup.SetActive(false);
            }
            

            lighteffect.SetActive(false);
            stars.enableEmission = true;
            lamp.Play("off");
            Managers.Room.ArrangeIcon.SetActive(false);

        }
        else
        {
            print("dis");
            Managers.Room.DestroyZEf();
            Managers.Room.Cancel();

            lightToToggle.enabled = true;
            Managers.Player.isAwake = true;
            Managers.Player.sleep.DecSleepValue();
           
            _anim.Play("Sleep Wake");
            blackscreen.SetActive(false);
            Managers.Arrangement.Speedup.SetActive(false);
            lighteffect.SetActive(true);
            stars.enableEmission = false;
            lamp.Play("on");
            Managers.Room.ArrangeIcon.SetActive(true);
            

        }
        // Runs after both branches, so the extra lights always end in the same state as this one.
        foreach (Light _light in moreLights)
        {
            _light.enabled = lightToToggle.enabled;
        }
    }

    public void OnMouseDown()
    {
        Toggle();
    }


}
