// One test for each job of shared/JOBS.md, then the rules they rest on, driving play/'s levels with typed lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Host and Console are static, so the assembly attribute keeps tests sequential; each test gets
/// its own instance and log.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Type returns this whole log since the test began, so Contains checks also see earlier
    /// output.
    /// </summary>
    StringWriter output = new StringWriter();

    public JobTests() {
        Console.SetOut(output);
    }
    string Type(params string[] lines) {
        foreach (var line in lines)
        {
            Play.Handle(line);
        }
        return output.ToString();
    }
    /// <summary>
    /// After the line, each name listed in shown must be found active, and each name in gone must
    /// be absent or hidden.
    /// </summary>
    void Expect(string line, string shown, string gone) {
        Type(line);
        foreach (var name in (shown + " " + gone).Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Assert.True(shown.Split(' ').Contains(name) == (GameObject.Find(name) != null), line + ": " + name);
        }
    }
    /// <summary>
    /// Degrees from identity, 0 before the door has turned.
    /// </summary>
    static float DoorAngle() {
        return Quaternion.Angle(Quaternion.identity, GameObject.Find("Door").transform.localRotation);
    }

    [Fact]
    public void Key1BeginsTheGame() {
        Play.Load(0);
        Expect("1", "BlackScreen Glass", "QuitGame GameName BeginGame Loop1");
    }

    [Fact]
    public void Key2QuitsTheGame() {
        Play.Load(0);
        Assert.Contains("The game quits.", Type("2"));
    }

    [Fact]
    public void InstructionsComeInOnTime() {
        Play.Load(0);
        // Waits add up from key 1: 2.9 s, 3.1 s (174 plus 12 frames), 7.9 s and 8.1 s, bracketing
        // VolumeIns at 3 s and Press3 with Step2 at 8 s.
        Expect("1", "Glass", "VolumeIns");
        Expect("wait 2.9", "", "VolumeIns");
        Expect("wait 0.2", "VolumeIns", "Press3 Step2");
        Expect("wait 4.8", "VolumeIns", "Press3 Step2");
        Expect("wait 0.2", "Press3 Step2", "");
    }

    [Fact]
    public void Key3GoesPastTheInstructions() {
        Play.Load(0);
        // After 8.1 s Step2 is up, so key 3 falls in its step.
        var said = Type("1", "wait 8.1", "3");
        Assert.All(new[] { "Insturctions", "Press3", "Glass", "Step2" }, name => Assert.Contains(name + " destroyed", said));
        Assert.NotNull(GameObject.Find("Part3"));
    }

    [Fact]
    public void CreditsRollAndTheHouseLoads() {
        Play.Load(0);
        Type("1", "wait 8.1", "3");
        // Counting from key 3: GameLogo shows from 2 s to 7 s, AudioCredits from 10 s to 20 s and
        // DevelopedBy from 23 s to 28 s, then Player appears because level 1 has loaded.
        Expect("wait 1.9", "", "GameLogo");
        Expect("wait 0.2", "GameLogo", "");
        Expect("wait 4.8", "GameLogo", "");
        Expect("wait 0.2", "", "GameLogo AudioCredits");
        Expect("wait 2.8", "", "AudioCredits");
        Expect("wait 0.2", "AudioCredits", "");
        Expect("wait 9.8", "AudioCredits", "DevelopedBy");
        Expect("wait 0.2", "", "AudioCredits DevelopedBy");
        Expect("wait 2.8", "", "DevelopedBy");
        Expect("wait 0.2", "DevelopedBy", "");
        Expect("wait 4.8", "DevelopedBy", "Player");
        Expect("wait 0.2", "Player", "DevelopedBy");
    }

    [Fact]
    public void CursorIsLockedInTheHouse() {
        Play.Load(1);
        Assert.Contains("cursor locked", Type("wait 0.1"));
    }

    [Fact]
    public void CursorIsHiddenInTheHouse() {
        Play.Load(1);
        Assert.Contains("cursor hidden", Type("wait 0.1"));
    }

    [Fact]
    public void FlashLightIsPickedUp() {
        Play.Load(1);
        Assert.Contains("GUITextObject shown: Press e to pick up FlashLight", Type("wait 0.1", "enter Pickup"));
        Expect("exit Pickup", "Pickup", "GUITextObject");
        Type("enter Pickup");
        Expect("e", "FlashLight NextTrigger", "Pickup GUITextObject");
    }

    [Fact]
    public void FKeySwitchesTheFlashLight() {
        Play.Load(1);
        Type("wait 0.1", "enter Pickup", "e");
        // Build set this light to 7, so two presses of f must turn it off and back to that value.
        var light = GameObject.Find("FlashLightLight").GetComponent<Light>();
        Assert.Contains("FlashLight plays Click", Type("f"));
        Assert.Equal(0, light.intensity);
        Type("f");
        Assert.Equal(7, light.intensity);
    }

    [Fact]
    public void LampPulsesBetweenHalfAndThreeAndAHalf() {
        Play.Load(1);
        var light = GameObject.Find("Lights").GetComponent<Light>();
        var seen = new List<float>();
        // Each wait 0.01 rounds to one frame, so all 400 frames, about 6.7 s, are sampled, the
        // first after one frame.
        for (int i = 0; i < 400; i++)
        {
            Type("wait 0.01");
            seen.Add(light.intensity);
        }
        Assert.Equal(1.02, seen[0], 3);
        Assert.InRange(seen.Max(), 3.5f, 3.52f);
        Assert.InRange(seen.Min(), 0.48f, 0.52f);
        Assert.True(seen[399] > seen[398]);
    }

    [Fact]
    public void DoorOpensAndClosesWithE() {
        Play.Load(1);
        Assert.Contains("label: Press 'E' to open Door", Type("enter Door", "wait 0.1"));
        // wait 3 is 180 frames, enough for the turn to finish.
        Assert.Contains("Door plays OpenDoor", Type("e", "wait 3"));
        Assert.InRange(DoorAngle(), 89, 90);
        Assert.Contains("Door plays CloseDoor", Type("e", "wait 3"));
        Assert.InRange(DoorAngle(), 0, 1);
    }

    [Fact]
    public void BoxesScare() {
        Play.Load(1);
        Type("wait 0.1", "enter Pickup", "e", "enter NextTrigger");
        Expect("wait 0.6", "FakeBoxes", "RealBoxes DoorBlocker");
        Assert.Contains("NextTrigger plays Boom", Type("wait 0.2"));
        // wait 0 runs no frame, so this checks the state left by the Boom frame.
        Expect("wait 0", "RealBoxes DoorBlocker", "FakeBoxes BlackAccess");
        // From entering NextTrigger, BlackAccess and BranNewBoxes appear between 5.6 s and 5.8 s,
        // and the doors and lamps swap between 13.7 s and 13.9 s.
        Expect("wait 4.8", "", "BlackAccess BranNewBoxes");
        Expect("wait 0.2", "BlackAccess BranNewBoxes", "");
        Expect("wait 7.9", "OldDoor OldLamp BlackAccess", "NewLamp");
        Expect("wait 0.2", "NewDoor NewLamp", "OldDoor OldLamp OfficeChair Blocker DoorBlocker NextTrigger BlackAccess");
    }

    [Fact]
    public void LoopBackScare() {
        Play.Load(1);
        Expect("wait 0.1", "OldLoop Lights", "NewDoor");
        Assert.Contains("LoopTrigger plays BangSound", Type("enter LoopTrigger"));
        // From entering, the changes come between 1.4 s and 1.6 s.
        Expect("wait 1.4", "NewDoor", "Lights OldLoop");
        Expect("wait 0.2", "Lights NewDoor", "LoopTrigger");
    }

    [Fact]
    public void DoorAnswersOnlyThePlayerInItsTriggerAndNotWithin3Seconds() {
        Play.Load(1);
        Type("e");
        // Called directly because Handle always passes the Player's collider; the Box also joins
        // the scene.
        Host.Trigger(GameObject.Find("Door"), "OnTriggerEnter", new GameObject("Box").AddComponent<Collider>());
        var said = Type("e", "wait 0.1");
        Assert.DoesNotContain("Door plays", said);
        Assert.DoesNotContain("label", said);
        Assert.Equal(0, DoorAngle());
        Assert.Contains("OpenDoor", Type("enter Door", "e", "wait 2.9"));
        // This e comes 175 frames, about 2.9 s, after the one that opened the door, so it must be
        // ignored.
        Assert.DoesNotContain("CloseDoor", Type("e", "wait 0.2"));
    }

    [Fact]
    public void EOutsideThePickupDoesNothing() {
        Play.Load(1);
        Expect("e", "Pickup", "FlashLight NextTrigger");
    }

    [Fact]
    public void MenuKeysAnswerOnlyInTheirStep() {
        Play.Load(0);
        // Key 3 comes before key 1 and again just after it, long before Step2 shows at 8 s, and 2
        // comes after key 1 has hidden QuitGame.
        Assert.DoesNotContain("quits", Type("3", "1", "3", "2"));
        Expect("wait 0", "Glass", "Part3");
    }
}
