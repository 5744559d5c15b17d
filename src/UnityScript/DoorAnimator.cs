/*
 * Rotates this object's local rotation each frame toward an open or closed yaw and lets a player
 * standing in its trigger toggle it with E. OnTriggerEnter and OnTriggerExit set enter for
 * colliders tagged Player, and OnGUI shows the prompt while enter is set. A press flips open,
 * which drives the rotation, and Open, which picks the clip, so the two stay in step while they
 * start equal. CanSound blocks further presses until Yielder restores it 3 seconds later.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class DoorAnimator : MonoBehaviour
{
    public float smooth;

    public float DoorOpenAngle;

    public float DoorCloseAngle;

    public bool open;

    public bool enter;

    public AudioClip OpenDoor;

    public bool CanSound;

    public bool Open;

    public AudioClip CloseDoor;

    public DoorAnimator() {
        smooth = 2;
        DoorOpenAngle = 90;
        CanSound = true;
    }
    public virtual void Update() {
        if (open)
        {
            Quaternion target = Quaternion.Euler(0, DoorOpenAngle, 0);
            // Slerp by deltaTime times smooth eases toward the target: at 60 fps with smooth 2, t
            // is about 0.033, so each frame covers roughly 3% of the remaining angle and never
            // lands exactly on it.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, Time.deltaTime * smooth);
        }
        if (!open)
        {
            Quaternion target2 = Quaternion.Euler(0, DoorCloseAngle, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target2, Time.deltaTime * smooth);
        }
        // Presses are ignored while CanSound is false, giving a 3 second lockout after each
        // toggle.
        if (enter && CanSound && Input.GetKeyDown("e"))
        {
            open = !open;
            // Open records which clip played last, so a closed door plays OpenDoor and an open one
            // plays CloseDoor.
            if (Open)
            {
                GetComponent<AudioSource>().PlayOneShot(CloseDoor);
                CanSound = false;
                Open = false;
                // The coroutine is started by name, so it must match the Yielder method name
                // exactly.
                StartCoroutine("Yielder");
            }
            else if (!Open)
            {
                GetComponent<AudioSource>().PlayOneShot(OpenDoor);
                CanSound = false;
                Open = true;
                StartCoroutine("Yielder");
            }
        }
    }
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player")
        {
            enter = true;
        }
    }
    public virtual void OnTriggerExit(Collider other) {
        if (other.gameObject.tag == "Player")
        {
            enter = false;
        }
    }
    public virtual void OnGUI() {
        if (enter)
        {
            // The 150 pixel wide label starts 75 pixels left of screen centre, so it is centred
            // horizontally, 100 pixels above the bottom.
            GUI.Label(new Rect(Screen.width / 2 - 75, Screen.height - 100, 150, 30), "Press \'E\' to open Door");
        }
    }
    public virtual IEnumerator Yielder() {
        yield return new WaitForSeconds((float)3);
        CanSound = true;
    }
    public virtual void Main() {
    }
}
