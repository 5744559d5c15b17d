/*
 * Sets Screen.lockCursor to true when Main runs, locking the mouse cursor.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class LockCurser : MonoBehaviour
{
    public LockCurser() {
    }
    public virtual void Main() {
        Screen.lockCursor = true;
    }
}
