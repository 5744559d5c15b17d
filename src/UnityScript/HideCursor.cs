/*
 * Hides the system mouse cursor when Main runs.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class HideCursor : MonoBehaviour
{
    public HideCursor() {
    }
    public virtual void Main() {
        Cursor.visible = false;
    }
}
