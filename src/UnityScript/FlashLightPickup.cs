/*
 * Offers a flashlight pickup: entering the trigger shows the prompt object and leaving hides it.
 * Pressing E inside hides the prompt, destroys Me, activates FlashLight and NextTrigger.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

using UnityEngine.UI;
[Serializable]
public class FlashLightPickup : MonoBehaviour
{
    public GameObject Me;

    public GameObject FlashLight;

    public GameObject NextTrigger;

    public GameObject GUITextObject;

    public Text TheText;

    public bool OnTrigger;

    public FlashLightPickup() {
    }
    /// <summary>
    /// Takes no Collider, so any collider entering the trigger counts, not only the player.
    /// </summary>
    public virtual void OnTriggerEnter() {
        OnTrigger = true;
        GUITextObject.SetActive((bool)true);
    }
    public virtual void OnTriggerExit() {
        OnTrigger = false;
        GUITextObject.SetActive((bool)false);
    }
    public virtual void Update() {
        // The prompt text is reassigned every frame, overwriting anything else written to TheText.
        TheText.text = "Press e to pick up FlashLight. Press F to toggle once obtained";
        if (OnTrigger && Input.GetKeyDown("e"))
        {
            GUITextObject.SetActive((bool)false);
            UnityEngine.Object.Destroy((UnityEngine.Object)Me);
            FlashLight.SetActive((bool)true);
            OnTrigger = false;
            NextTrigger.SetActive((bool)true);
        }
    }
    public virtual void Main() {
    }
}
