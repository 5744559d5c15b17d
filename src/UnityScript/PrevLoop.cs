/*
 * Swaps the old loop area for a new door when anything enters the trigger. NewDoor is hidden at
 * Start; on entry a bang plays, Lights go off, NewDoor appears and OldLoop is destroyed, then
 * after 1.5 seconds Lights return and Me is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PrevLoop : MonoBehaviour
{
    public GameObject OldLoop;

    public GameObject NewDoor;

    public GameObject Lights;

    public AudioClip BangSound;

    public GameObject Me;

    public bool CanPlay;

    public PrevLoop() {
        CanPlay = true;
    }
    public virtual void Start() {
        NewDoor.SetActive((bool)false);
    }
    /// <summary>
    /// Returning IEnumerator makes Unity run this trigger message as a coroutine, so the wait below
    /// works.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter() {
        if (CanPlay)
        {
            // Cleared before the wait so entering again during the 1.5 seconds does not replay the
            // event.
            CanPlay = false;
            GetComponent<AudioSource>().PlayOneShot(BangSound);
            Lights.SetActive((bool)false);
            NewDoor.SetActive((bool)true);
            UnityEngine.Object.Destroy((UnityEngine.Object)OldLoop);
            yield return new WaitForSeconds((float)1.5f);
            Lights.SetActive((bool)true);
            UnityEngine.Object.Destroy((UnityEngine.Object)Me);
        }
    }
    public virtual void Main() {
    }
}
