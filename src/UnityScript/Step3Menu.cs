/*
 * Plays a timed credits sequence when the scene starts, then loads build index 1. Counted from
 * Start, the logo appears at 2 seconds and goes at 7, audio credits show from 10 to 20, the
 * developer credit appears at 23, and the load happens at 28.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Step3Menu : MonoBehaviour
{
    public GameObject GameLogo;

    public GameObject AudioCredits;

    public GameObject DevelopedBy;

    public Step3Menu() {
    }
    public virtual IEnumerator Start() {
        // Each wait adds to the previous ones, so the displayed times are cumulative.
        yield return new WaitForSeconds((float)2);
        GameLogo.SetActive((bool)true);
        yield return new WaitForSeconds((float)5);
        UnityEngine.Object.Destroy((UnityEngine.Object)GameLogo);
        yield return new WaitForSeconds((float)3);
        AudioCredits.SetActive((bool)true);
        yield return new WaitForSeconds((float)10);
        UnityEngine.Object.Destroy((UnityEngine.Object)AudioCredits);
        yield return new WaitForSeconds((float)3);
        DevelopedBy.SetActive((bool)true);
        yield return new WaitForSeconds((float)5);
        Application.LoadLevel(1);
    }
    public virtual void Main() {
    }
}
