/*
 * Advances the menu when 3 is pressed: destroys the instructions, the prompt and Glass, activates
 * Part3, then destroys Me.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Step2Menu : MonoBehaviour
{
    public GameObject Part3;

    public GameObject Insturctions;

    public GameObject Press3;

    public GameObject Me;

    public GameObject Glass;

    public Step2Menu() {
    }
    public virtual void Start() {
        StartCoroutine("Update");
    }
    public virtual void Update() {
        if (Input.GetKeyDown("3"))
        {
            UnityEngine.Object.Destroy((UnityEngine.Object)Insturctions);
            UnityEngine.Object.Destroy((UnityEngine.Object)Press3);
            UnityEngine.Object.Destroy((UnityEngine.Object)Glass);
            Part3.SetActive((bool)true);
            // Part3 is activated before Me goes, so the next menu step is already live when this
            // one is removed.
            UnityEngine.Object.Destroy((UnityEngine.Object)Me);
        }
    }
    public virtual void Main() {
    }
}
