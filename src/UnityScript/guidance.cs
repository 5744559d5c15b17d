/*
 * Shows menu guidance on a timer: VolumeIns at 3 seconds, then Press3 and Step2 together at 8
 * seconds after Start.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class guidance : MonoBehaviour
{
    public GameObject VolumeIns;

    public GameObject Press3;

    public GameObject Step2;

    public guidance() {
    }
    public virtual IEnumerator Start() {
        yield return new WaitForSeconds((float)3);
        VolumeIns.SetActive((bool)true);
        // This wait is counted from the previous one, giving the 8 second total.
        yield return new WaitForSeconds((float)5);
        Press3.SetActive((bool)true);
        Step2.SetActive((bool)true);
    }
    public virtual void Main() {
    }
}
