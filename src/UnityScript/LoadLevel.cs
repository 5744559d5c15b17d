/*
 * Leaves the main menu when 1 is pressed: destroys the quit option, title, begin option and Loop1,
 * and activates BlackScreen and Glass.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class LoadLevel : MonoBehaviour
{
    public GameObject BeginGame;

    public GameObject QuitGame;

    public GameObject BlackScreen;

    public GameObject Loop1;

    public GameObject Glass;

    public GameObject GameName;

    public LoadLevel() {
    }
    public virtual void Update() {
        // Polled each frame; "1" is the key name of the top-row digit.
        if (Input.GetKeyDown("1"))
        {
            UnityEngine.Object.Destroy((UnityEngine.Object)QuitGame);
            UnityEngine.Object.Destroy((UnityEngine.Object)GameName);
            BlackScreen.SetActive((bool)true);
            Glass.SetActive((bool)true);
            UnityEngine.Object.Destroy((UnityEngine.Object)BeginGame);
            UnityEngine.Object.Destroy((UnityEngine.Object)Loop1);
        }
    }
    public virtual void Main() {
    }
}
