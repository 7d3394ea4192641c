/*
 * Each of the five public methods starts its own coroutine, and all five coroutines follow the
 * same path. The coroutine sets the firstLaunch PlayerPrefs key if it is missing and asks the
 * player and room managers to save. It then flushes PlayerPrefs, waits 0.2 seconds and loads a
 * scene by build index. OpenColor loads 2, Numbershoter 3, Dropbox 4, towerjump 5 and Mole 6. The
 * coroutines share no fields; their only common state is PlayerPrefs and the static Managers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameMiniMAnager : MonoBehaviour {

	public void OpenColor()
    {
        StartCoroutine(Waith1(0.1f));
    }
    public void Numbershoter()
    {
        StartCoroutine(Waith2(0.1f));
    }
    public void Dropbox()
    {
        StartCoroutine(Waith3(0.1f));
    }
    public void towerjump()
    {
        StartCoroutine(Waith4(0.1f));
    }

    public void Mole()
    {
        StartCoroutine(Waith5(0.1f));
    }

    IEnumerator Waith1(float time)
    {
        // The key is written on the first call only; later calls find it and skip both the write
        // and the log.
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
            print("ceradis");
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        

        // Flushing after the manager calls writes every PlayerPrefs change made so far, including
        // the firstLaunch flag, before the scene is replaced.
        PlayerPrefs.Save();

        // WaitForSeconds counts scaled time, so the load comes 0.2 seconds of game time after the
        // save; a time scale of zero would hold it back.
        yield return new WaitForSeconds(0.2f);

        // The five coroutines differ only in this build index and, in Waith3, the extra logging of
        // the need values.
        Application.LoadLevel(2);
    }
    IEnumerator Waith2(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
            print("ceradis");
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        

        PlayerPrefs.Save();

        yield return new WaitForSeconds(0.2f);

        Application.LoadLevel(3);
    }

    IEnumerator Waith3(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
            print("ceradis");
        }
        // Logs play, sleep and eat as they stand at the moment of the save, before scene 4 is
        // loaded.
        print(Managers.Player.play.value);
        print(Managers.Player.sleep.value);
        print(Managers.Player.eat.value);
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        
      
        PlayerPrefs.Save();

        yield return new WaitForSeconds(0.2f);

        Application.LoadLevel(4);
    }

    IEnumerator Waith4(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
            print("ceradis");
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        

        PlayerPrefs.Save();

        yield return new WaitForSeconds(0.2f);

        Application.LoadLevel(5);
    }


    IEnumerator Waith5(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
            print("ceradis");
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        

        PlayerPrefs.Save();

        yield return new WaitForSeconds(0.2f);

        Application.LoadLevel(6);
    }

}
