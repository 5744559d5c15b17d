/*
 * Makes the light pulse between about 0.5 and 3.5 intensity, stepping 0.02 per frame; Starter true
 * means rising.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Lightingintensity : MonoBehaviour
{
    public bool Starter;

    public Lightingintensity() {
        Starter = true;
    }
    public virtual void Update() {
        // At 3.5 or above the direction switches to falling.
        if (!(GetComponent<Light>().intensity < 3.5f))
        {
            Starter = false;
        }
        if (!Starter)
        {
            GetComponent<Light>().intensity = GetComponent<Light>().intensity - 0.02f;
        }
        // At 0.5 or below it switches back to rising; the step is per frame, so one 0.5 to 3.5
        // sweep takes 150 frames whatever the frame rate.
        if (!(GetComponent<Light>().intensity > 0.5f))
        {
            Starter = true;
        }
        if (Starter)
        {
            GetComponent<Light>().intensity = GetComponent<Light>().intensity + 0.02f;
        }
    }
    public virtual void Main() {
    }
}
