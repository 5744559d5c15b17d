/*
 * Runs a one-time scripted event when anything enters the trigger. After 0.7 seconds Boom plays,
 * DoorBlocker appears and the fake boxes are replaced by the real ones. At 5.7 seconds BlackAccess
 * and BranNewBoxes appear. At 13.8 seconds the old door and lamp are swapped for new ones,
 * BlackAccess is hidden, and the chair, both blockers and Me are destroyed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class boxreactions : MonoBehaviour
{
    public AudioClip Boom;

    public GameObject FakeBoxes;

    public GameObject RealBoxes;

    public GameObject BlackAccess;

    public GameObject Me;

    public bool CanPlay;

    public GameObject BranNewBoxes;

    public GameObject Blocker;

    public GameObject OfficeChair;

    public GameObject DoorBlocker;

    public GameObject NewDoor;

    public GameObject OldDoor;

    public GameObject NewLamp;

    public GameObject OldLamp;

    public boxreactions() {
        CanPlay = true;
    }
    /// <summary>
    /// Runs as a coroutine because it returns IEnumerator, so the timed waits hold only this
    /// sequence, not the game.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter() {
        if (CanPlay)
        {
            // Cleared before the first wait so entries while the sequence runs start no second
            // copy.
            CanPlay = false;
            yield return new WaitForSeconds((float)0.7f);
            GetComponent<AudioSource>().PlayOneShot(Boom);
            // DoorBlocker is active from the bang until the final swap, when it is destroyed along
            // with Blocker.
            DoorBlocker.SetActive((bool)true);
            UnityEngine.Object.Destroy((UnityEngine.Object)FakeBoxes);
            RealBoxes.SetActive((bool)true);
            yield return new WaitForSeconds((float)5);
            BlackAccess.SetActive((bool)true);
            BranNewBoxes.SetActive((bool)true);
            yield return new WaitForSeconds((float)8.1f);
            // The final swap destroys old objects and activates their replacements in the same
            // frame, so no gap shows.
            UnityEngine.Object.Destroy((UnityEngine.Object)OldDoor);
            NewDoor.SetActive((bool)true);
            UnityEngine.Object.Destroy((UnityEngine.Object)OldLamp);
            NewLamp.SetActive((bool)true);
            BlackAccess.SetActive((bool)false);
            UnityEngine.Object.Destroy((UnityEngine.Object)OfficeChair);
            UnityEngine.Object.Destroy((UnityEngine.Object)Blocker);
            UnityEngine.Object.Destroy((UnityEngine.Object)DoorBlocker);
            // Me is destroyed last, after every other change in the sequence has been applied.
            UnityEngine.Object.Destroy((UnityEngine.Object)Me);
        }
    }
    public virtual void Main() {
    }
}
