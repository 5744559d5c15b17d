/*
 * Toggles the flashlight with F, playing Click and switching the Light intensity between 0 and 7;
 * IsLit starts true, so the first press turns it off.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Flashlight : MonoBehaviour
{
    public GameObject FlashLightLight;

    public AudioClip Click;

    public bool IsLit;

    public Flashlight() {
        IsLit = true;
    }
    public virtual void Update() {
        if (IsLit && Input.GetKeyDown("f"))
        {
            IsLit = false;
            GetComponent<AudioSource>().PlayOneShot(Click);
            FlashLightLight.GetComponent<Light>().intensity = 0;
        }
        else
        {
            // Sitting in the else branch stops one press from switching off and back on in the
            // same frame.
            if (!IsLit && Input.GetKeyDown("f"))
            {
                IsLit = true;
                GetComponent<AudioSource>().PlayOneShot(Click);
                FlashLightLight.GetComponent<Light>().intensity = 7;
            }
        }
    }
    public virtual void Main() {
    }
}
