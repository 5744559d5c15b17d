/*
 * Quits the application when 2 is pressed; Application.Quit has no effect inside the editor.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Quitgame : MonoBehaviour
{
    public Quitgame() {
    }
    public virtual void Update() {
        if (Input.GetKeyDown("2"))
        {
            Application.Quit();
        }
    }
    public virtual void Main() {
    }
}
