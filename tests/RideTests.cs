/*
 * Plays ride levels in xUnit tests and checks the results. Each test sets PlayerPrefs before
 * `Load` and feeds axis and key input, then advances frames or seconds. It then asserts on the
 * bike controller, the result singleton, the money and progress saved in PlayerPrefs, the ad count
 * and the analytics hits. `Win` and `Crash` end a run and wait past the delay before the result
 * panel appears. This lets later asserts read the final state.
 */
using SA.Analytics.Google;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RideTests : GameTest
{
    /// <summary>
    /// The result screen singleton, read after a run ends to check the panel, the buttons, the
    /// distance and the money.
    /// </summary>
    static bisikletsec Result
    {
        get { return bisikletsec.instance; }
    }

    static void Win()
    {
        // Checkpoints are numbered from 1 through `CheckpointCount` inclusive, so the last `Pass`
        // is the one that wins the run.
        for (int i = 1; i <= Scenes.CheckpointCount; i++)
        {
            Pass(i);
        }
        // The result appears 2 seconds after the last checkpoint (see the checkpoint test), so 2.1
        // gives a small margin.
        Play(2.1f);
    }

    static void Crash()
    {
        // A hit at 5 is above the soft-hit threshold that lies between 2.9 and 5, so the run ends;
        // the panel shows about 4 seconds later, hence 4.1.
        Hit(new GameObject("Wall"), 5f);
        Play(4.1f);
    }

    [Fact]
    public void RideStartsWithTheChosenBikeAndControlsAndFadesIn()
    {
        // Choosing bike 3 before loading should leave only `bike3` active among the four models.
        PlayerPrefs.SetInt("secilen", 3);
        Load("1");
        Assert.False(Bike.bike1.activeSelf);
        Assert.False(Bike.bike2.activeSelf);
        Assert.True(Bike.bike3.activeSelf);
        Assert.False(Bike.bike4.activeSelf);
        Assert.True(Bike.butonkontrol.activeSelf);
        Assert.False(Bike.diecam.activeSelf);
        // Exposure starts at 0 and passes 0.95 within about a second, which is the fade-in.
        Assert.Equal(0f, Bike.playercam.GetComponent<AmplifyColorEffect>().Exposure);
        Play(1.1f);
        Assert.True(Bike.playercam.GetComponent<AmplifyColorEffect>().Exposure > 0.95f);
    }

    [Fact]
    public void RidingDrivesTheWheelsSteersBrakesAndSmokes()
    {
        Load("1");
        Input.SetAxis("Vertical", 1f);
        Input.SetAxis("Horizontal", 1f);
        Bike.FrontWheelCollider.groundHit.sidewaysSlip = 0.5f;
        Roll(5f, 1);
        // A roll of 5 is expected to read as a speed of 18, a factor of 3.6; the third argument is
        // the decimal precision of the comparison.
        Assert.Equal(18f, Bike.Speed, 3);
        Assert.Equal(Bike.EngineTorque * Bike.engineTorqueCurve[0].Evaluate(Bike.Speed), Bike.RearWheelCollider.motorTorque, 3);
        Assert.Equal(0f, Bike.RearWheelCollider.brakeTorque);
        // Steering narrows with speed: at 18 of 80 the angle is 40 − 35 × 0.225 = 32.125 degrees.
        Assert.Equal(Mathf.Lerp(40f, 5f, 18f / 80f), Bike.FrontWheelCollider.steerAngle, 3);
        Assert.Equal(Bike.FrontWheelCollider.steerAngle, Bike.SteeringHandlebar.eulerAngles.y, 2);
        // Only the front wheel was given sideways slip, so only its smoke emitter should run.
        Assert.True(Bike.FrontWheelCollider.GetComponentInChildren<ParticleEmitter>().emit);
        Assert.False(Bike.RearWheelCollider.GetComponentInChildren<ParticleEmitter>().emit);
        Assert.True(Bike.normalExhaustGas[0].emit);
        Assert.True(Bike.heavyExhaustGas[0].emit);

        Input.SetAxis("Vertical", -1f);
        Roll(5f, 1);
        Assert.True(Bike.brakingNow);
        Assert.Equal(Bike.Brake, Bike.RearWheelCollider.brakeTorque);
        // While braking the front wheel gets a fifth of the rear brake torque, and the motor
        // torque drops to 0.
        Assert.Equal(Bike.Brake / 5f, Bike.FrontWheelCollider.brakeTorque);
        Assert.Equal(0f, Bike.RearWheelCollider.motorTorque);
    }

    [Fact]
    public void ReverseInputReversesOnlyWhileRollingBackAndSlowly()
    {
        Load("1");
        Input.SetAxis("Vertical", -1f);
        Roll(-1f, 1);
        Assert.False(Bike.brakingNow);
        Assert.Equal(0f, Bike.RearWheelCollider.brakeTorque);
        // Rolling back at −1 with reverse input gives a fifth of the engine torque backwards
        // instead of braking; at −3 the torque is cut, so reversing is limited to low speed.
        Assert.Equal(-Bike.EngineTorque / 5f, Bike.RearWheelCollider.motorTorque);
        Roll(-3f, 1);
        Assert.Equal(0f, Bike.RearWheelCollider.motorTorque);
    }

    [Fact]
    public void NoThrottleTorqueAboveTopSpeedAndUpshiftNearTopRpm()
    {
        Load("1");
        Input.SetAxis("Vertical", 1f);
        // At 51 the bike is above top speed, so full throttle adds no torque.
        Roll(51f, 1);
        Assert.Equal(0f, Bike.RearWheelCollider.motorTorque);

        // Both wheels at 250 rpm start an upshift; the gear stays 0 while it changes and becomes 1
        // only after about 31 more frames.
        Bike.FrontWheelCollider.rpm = Bike.RearWheelCollider.rpm = 250f;
        Roll(10f, 1);
        Assert.True(Bike.changingGear);
        Assert.Equal(0, Bike.currentGear);
        Roll(10f, 31);
        Assert.False(Bike.changingGear);
        Assert.Equal(1, Bike.currentGear);
    }

    [Fact]
    public void PedalSoundFollowsTheWKeyAndStopsWhenStanding()
    {
        Load("1");
        var ses = GameObject.Find("Pedal_ses");
        var kaynak = ses.GetComponent<AudioSource>();
        Input.SetKey(KeyCode.W, true);
        Roll(5f, 1);
        Assert.True(kaynak.isPlaying);
        Assert.Same(ses.GetComponent<pedalkontrol>().pedalses, kaynak.clip);
        Input.SetKey(KeyCode.W, false);
        Roll(5f, 1);
        // Releasing W while moving switches to the `bosses` clip, which keeps playing; only
        // standing still at speed 0 stops the sound.
        Assert.True(kaynak.isPlaying);
        Assert.Same(ses.GetComponent<pedalkontrol>().bosses, kaynak.clip);
        Roll(0f, 1);
        Assert.False(kaynak.isPlaying);
    }

    [Fact]
    public void HardHitEndsTheRunWithRagdollDieCameraAndResultWithoutNext()
    {
        Load("1");
        Roll(5f, 10);
        Hit(new GameObject("Wall"), 5f);
        Play(Frame);
        // `Clones` is expected to hold exactly one ragdoll and one broken bike, and the bike's own
        // rigidbody stops dead.
        Assert.Single(Clones("Ragdoll"));
        Assert.Single(Clones("BrokenBike"));
        Assert.True(Bike.diecam.activeSelf);
        Assert.False(Bike.chassis.activeSelf);
        Assert.Equal(0f, Bike.GetComponent<Rigidbody>().velocity.magnitude);
        // The panel is still hidden at 3.8 seconds after the crash frame and shown by 4.0, and a
        // loss never offers the next-level button.
        Play(3.8f);
        Assert.False(Result.finalpanel.activeSelf);
        Play(0.2f);
        Assert.True(Result.finalpanel.activeSelf);
        Assert.False(Result.nextbuton.activeSelf);
    }

    [Fact]
    public void SoftHitKeepsTheRunWhileObstaclesEndItAtAnySpeed()
    {
        Load("1");
        Hit(new GameObject("Wall"), 2.9f);
        Play(4.1f);
        Assert.Empty(Clones("Ragdoll"));
        var engel = new GameObject("Engel");
        engel.tag = "Engel";
        // A wall hit at 2.9 spawns no ragdoll, but any collision with the `Engel` tag ends the run
        // even at speed 0.
        Hit(engel, 0f);
        Play(Frame);
        Assert.Single(Clones("Ragdoll"));

        Load("1");
        var engel2 = new GameObject("Engel2");
        engel2.tag = "Engel2";
        // `SendMessage` calls `OnTriggerEnter` on the bike object's components, so an `Engel2`
        // trigger is tested the same way.
        Bike.gameObject.SendMessage("OnTriggerEnter", engel2.AddComponent<Collider>());
        Play(Frame);
        Assert.Single(Clones("Ragdoll"));
    }

    [Fact]
    public void LossPaysOnlyAfterMoreThanTwoUnitsWithTimeToSpare()
    {
        Load("1");
        Roll(50f, 101);
        Crash();
        // After 101 frames at 50 a loss pays 89 and records 3 km; 99 frames pays nothing, and so
        // does 101 frames with the extra `Roll` argument, the case the test name calls no time to
        // spare.
        Assert.Equal(89, PlayerPrefs.GetInt("para"));
        Assert.Equal(3, Result.gittigikm);

        // Money is reset so that the later zero checks measure only those runs.
        PlayerPrefs.SetInt("para", 0);
        Load("1");
        Roll(50f, 99);
        Crash();
        Assert.Equal(0, PlayerPrefs.GetInt("para"));

        Load("1");
        Roll(50f, 101, 1f);
        Crash();
        Assert.Equal(0, PlayerPrefs.GetInt("para"));
    }

    [Fact]
    public void LossInFreeRideRestartsTheLevel()
    {
        PlayerPrefs.SetInt("free", 1);
        Load("Free");
        var bike = Bike;
        Roll(50f, 101);
        Crash();
        Assert.Equal("Free", Application.loadedLevelName);
        // Free ride reloads the same scene with a new bike instance and pays nothing.
        Assert.NotSame(bike, Bike);
        Assert.Equal(0, PlayerPrefs.GetInt("para"));
    }

    [Fact]
    public void CheckpointsHideTheirIconsAndTheLastWinsAfterTwoSeconds()
    {
        Load("1");
        Roll(10f, 600);
        Pass(1);
        Assert.True(GameObject.Find("Point1").GetComponent<bl_MiniMapItem>().iconHidden);
        Assert.False(GameObject.Find("Point1").GetComponent<bl_MiniMapItem>().enabled);
        Pass(2);
        Assert.False(Bike.kazaneffect.activeSelf);
        Pass(3);
        Assert.True(Bike.kazaneffect.activeSelf);
        // Passed checkpoints hide and disable their minimap items, but the last one only turns on
        // the win effect and keeps its icon.
        Assert.False(GameObject.Find("Point3").GetComponent<bl_MiniMapItem>().iconHidden);
        Play(1.9f);
        Assert.False(Result.finalpanel.activeSelf);
        Play(0.2f);
        // A win saves 1 under the level's own name, adds 100 money, stores 3 under `Lead`, and
        // formats the distance and the money into the result texts.
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        Assert.Equal(100, PlayerPrefs.GetInt("para"));
        Assert.Equal(3, PlayerPrefs.GetInt("Lead"));
        Assert.True(Result.finalpanel.activeSelf);
        Assert.True(Result.nextbuton.activeSelf);
        Assert.Equal("3 KM", Result.kmtext.text);
        Assert.Equal("$ 100", Result.paratext.text);
    }

    [Fact]
    public void WinMoneyDiffersFromTheResultFromLevelFourAndNeedsTheTimeAllowanceToShow()
    {
        Load("4");
        Roll(10f, 600);
        Win();
        Assert.Equal(500, PlayerPrefs.GetInt("para"));
        // From level 4 on the saved payout (500) differs from the one shown (400); a run with the
        // extra `Roll` argument still saves another 500, but the result shows 0.
        Assert.Equal(400, Result.para);

        Load("4");
        Roll(1f, 100, 1f);
        Win();
        Assert.Equal(1000, PlayerPrefs.GetInt("para"));
        Assert.Equal(0, Result.para);
    }

    [Fact]
    public void AdShowsAtTheEndOfARunUnlessNoAds()
    {
        Load("1");
        // The current count is taken as a baseline; with `NoAds` set the second run must not raise
        // it.
        int shown = Advertisement.shownCount;
        Crash();
        Assert.Equal(shown + 1, Advertisement.shownCount);

        PlayerPrefs.SetInt("NoAds", 1);
        Load("1");
        Win();
        Assert.Equal(shown + 1, Advertisement.shownCount);
    }

    [Fact]
    public void ResultButtonsRetryGoToTheMenuAndOpenTheNextLevels()
    {
        Load("5");
        var bike = Bike;
        Bike.yenidenoyna();
        Play(Frame);
        Assert.Equal("5", Application.loadedLevelName);
        Assert.NotSame(bike, Bike);
        for (int n = 2; n <= 24; n++)
        {
            // `Level2` through `Level24` are found by name with reflection and each should load
            // the scene with that number.
            typeof(RMCRealisticMotorcycleController).GetMethod("Level" + n).Invoke(Bike, null);
            Play(Frame);
            Assert.Equal(n.ToString(), Application.loadedLevelName);
        }
        // The most recent analytics hit after the level buttons should be the next-button event.
        Assert.Equal("menu/next/buton", Manager.Client.hits[Manager.Client.hits.Count - 1]);
        Bike.MainMenu();
        Play(Frame);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void RidersLeftHandFollowsItsTarget()
    {
        PlayerPrefs.SetInt("tilt", 0);
        Load("1");
        var hand = GameObject.Find("Rider").GetComponent<handcontroller>();
        var anim = hand.GetComponent<Animator>();
        Vector3 straight = hand.LefthandTarget.position;
        Assert.Equal(straight, anim.GetIKPosition(AvatarIKGoal.LeftHand));
        Input.SetAxis("Horizontal", 1f);
        Play(Frame);
        Assert.NotEqual(straight, hand.LefthandTarget.position);
        // After steering moves the left-hand target, the left hand's IK goal follows its position
        // and rotation at full weight 1.
        Assert.Equal(hand.LefthandTarget.position, anim.GetIKPosition(AvatarIKGoal.LeftHand));
        Assert.Equal(hand.LefthandTarget.rotation, anim.GetIKRotation(AvatarIKGoal.LeftHand));
        Assert.Equal(1f, anim.GetIKPositionWeight(AvatarIKGoal.LeftHand));
        Assert.Equal(1f, anim.GetIKRotationWeight(AvatarIKGoal.LeftHand));
    }
}
