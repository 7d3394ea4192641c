/*
 * ToogleSound sets the mixer's MasterVolume parameter from the toggle: -3.9 when the toggle is off
 * and -80 when it is on.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class MicControlC : MonoBehaviour {

    public Toggle isSoundOn;
    public AudioMixer mixer;

    Microphone MicIn;
    public int Time;
    public void ToogleSound()
    {
        if (isSoundOn.isOn == false)
        {
            Debug.Log("test");
            mixer.SetFloat("MasterVolume", -3.9f);
        }
        else
        {
            Debug.Log("test1");
            mixer.SetFloat("MasterVolume", -80f);
        }
    }

}
