/*
 * Drives whole game runs through a scripted Session and checks the game's static singletons
 * afterwards. Each test launches with saved progress and presses Play. It then sends text commands
 * such as swipe, tap, wait, click and show, and reads Controller.instance,
 * GameAttribute.gameAttribute, Achivements.instance, GUIManager and Objectives. The helpers build
 * on each other: Next polls for the nearest laid object of a kind ahead, Steer swipes into its
 * lane, PickUp combines the two and waits for the item to deactivate, and Crash repeats side hits
 * into trains until the game stops playing.
 */
using UnityEngine;
using System;
using System.Linq;
using Xunit;

// The run through the scene the start builds, then the rules it rests on: the track, the score
// and the close of a run.
public class RunTests
{
    // A run started from the home page by a player past the tutorial, with this saved progress.
    static Session Run(params object[] saved)
    {
        // The arguments go to Launch.Saved unchanged, as name/value pairs such as "Key", 1; Run()
        // with no arguments passes an empty array.
        Session s = Launch.Saved(saved);
        // There is no wait after Play, so each test waits for itself before checking anything that
        // needs frames to pass.
        s.Do("click GUI_Player Play_Btn");
        return s;
    }

    /// <summary>
    /// Each of these properties reads the singleton again on every access, so loops that compare
    /// Me.z after a wait always see the current position.
    /// </summary>
    static Vector3 Me { get { return Controller.instance.transform.position; } }
    static GameAttribute Game { get { return GameAttribute.gameAttribute; } }
    static Achivements Missions { get { return Achivements.instance; } }

    // Swipes to the lane at x and waits until the runner is there.
    static void Steer(Session s, float x)
    {
        // The loop makes at most four swipes and stops once the runner is within 1 unit of x. For
        // example, going from x 2 to -2 takes two left swipes (2 to 0, then 0 to -2), after which
        // the gap is 0.
        for (int i = 0; i < 4 && Mathf.Abs(x - Me.x) > 1f; i++)
        {
            // The direction is chosen again on each pass from where the runner now stands.
            s.Do(x < Me.x ? "swipe left" : "swipe right");
            s.Do("wait 0.4");
        }
    }

    // The nearest laid object of that kind at least `ahead` in front of the runner, running on
    // until one is laid.
    static T Next<T>(Session s, Func<T, bool> kind, float ahead = 6f) where T : Component
    {
        // There are at most 200 passes with a 0.5 s wait each, which is about 100 s of game time,
        // before it throws.
        for (int i = 0; i < 200; i++)
        {
            // Unity's FindObjectsOfType returns only active objects, so items already picked up
            // drop out of the search. The z test is strict, and ordering by z makes FirstOrDefault
            // the closest match.
            T found = UnityEngine.Object.FindObjectsOfType<T>().Where(kind).Where(c => c.transform.position.z > Me.z + ahead)
                .OrderBy(c => c.transform.position.z).FirstOrDefault();
            if (found != null) return found;
            s.Do("wait 0.5");
        }
        throw new Exception("nothing of that kind laid");
    }

    // Steers to the next item of that type and runs until it is picked up; gives the speed of the
    // frame before the pickup.
    static float PickUp(Session s, Item.TypeItem type)
    {
        Item item = Next<Item>(s, it => it.typeItem == type);
        Steer(s, item.transform.position.x);
        // The speed is sampled before each wait, so when the item vanishes during a wait, the
        // value kept is from the frame before the pickup.
        float speed = Game.speed;
        // The loop also ends once the item is 2 units behind the runner, so a missed item ends the
        // wait and the next assert fails instead of the test hanging.
        while (item.gameObject.activeSelf && item.transform.position.z > Me.z - 2f) { speed = Game.speed; s.Do("wait 0.02"); }
        Assert.False(item.gameObject.activeSelf);
        return speed;
    }

    // Runs beside the next trains and swipes twice into their sides until the life is gone (a
    // second side hit within 3 s costs it, unless a sprint runs at the first).
    static void Crash(Session s)
    {
        while (Game.isPlaying)
        {
            // Looking 15 ahead leaves room to steer before the train arrives.
            Collision_Test train = Next<Collision_Test>(s, c => c.col_with == Collision_Test.CollideWith.TaTa_407, 15f);
            Steer(s, train.transform.position.x);
            while (Me.z < train.transform.position.z + 1f) s.Do("wait 0.05");
            // The two swipes go toward the opposite side, 0.2 s apart: left from a positive x, and
            // right from 0 or a negative x.
            for (int i = 0; i < 2; i++)
            {
                s.Do(Me.x > 0f ? "swipe left" : "swipe right");
                s.Do("wait 0.2");
            }
        }
    }

    /// <summary>
    /// This gives null when no clip is set, so a clip-name check fails cleanly instead of throwing.
    /// </summary>
    static string Clip(AudioSource source) { return source.clip == null ? null : source.clip.name; }

    /// <summary>
    /// This reads the UnityEngine.UI.Text on that object; if the object has no Text component,
    /// reading .text throws.
    /// </summary>
    static string Shown(GameObject text) { return text.GetComponent<UnityEngine.UI.Text>().text; }

    [Fact]
    public void ASwipeMovesToTheNextLaneWithAStep()
    {
        Session s = Run();
        s.Do("wait 0.5");
        s.Do("swipe left");
        // The Step clip is checked right after the swipe, before any frames have passed.
        Assert.Equal("Step", Clip(SoundManager.instance.effects));
        s.Do("wait 0.5");
        Assert.Equal(-2f, Me.x, 2);
        s.Do("swipe right");
        // The two swipes have no wait between them, so both are taken in turn: from -2 through 0
        // to 2.
        s.Do("swipe right");
        s.Do("wait 0.8");
        Assert.Equal(Controller.Position.Right, Controller.instance.positionStand);
        Assert.Equal(2f, Me.x, 2);
    }

    [Fact]
    public void AJumpRisesAndTheDoubleJumpPowerAddsASecondInTheAir()
    {
        Session s = Run();
        s.Do("wait 0.5");
        s.Do("swipe up");
        float single = 0f;
        // Host.Step runs in the loop's increment, so the peak height is read over 60 single
        // frames.
        for (int i = 0; i < 60; i++, Host.Step()) single = Mathf.Max(single, Me.y);
        Assert.Equal(1, Missions.MissionJump);
        Assert.True(Controller.instance.characterController.isGrounded);

        PickUp(s, Item.TypeItem.JumpDouble);
        s.Do("swipe up");
        s.Do("wait 0.2");
        // This second swipe comes 0.2 s after the first, while the runner is still in the air,
        // which is when the double jump applies.
        s.Do("swipe up");
        float twice = 0f;
        for (int i = 0; i < 60; i++, Host.Step()) twice = Mathf.Max(twice, Me.y);
        // The failure message shows both peak heights.
        Assert.True(twice > single + 1f, single + " then " + twice);
    }

    [Fact]
    public void ASwipeDownRollsAndCountsTheRoll()
    {
        Session s = Run();
        s.Do("wait 1");
        s.Do("swipe down");
        AnimationManager animation = Controller.instance.GetComponent<AnimationManager>();
        // The animation state is checked with no wait, so the roll begins in the same step as the
        // swipe.
        Assert.True(animation.animationState == animation.Roll);
        Assert.Equal("Roll", Clip(SoundManager.instance.effects));
        Assert.Equal(1, Missions.Mission_Roll);
        // The runner never left the middle lane, so the middle-lane roll counter counts this roll
        // too.
        Assert.Equal(1, Missions.Mission_Roll_Middle_lane);
    }

    [Fact]
    public void LivesGoneOfferTheSaveMeAKeyRevivesAndDecliningStartsTheNextRunClean()
    {
        Session s = Run("Key", 1);
        Crash(s);
        // The show command returns a text snapshot of the state, which here includes the save-me
        // prompt.
        Assert.Contains("Save me?", s.Do("show"));
        Assert.False(Game.isPlaying);
        s.Do("click GUI_Player SaveMe_Btn");
        Assert.Contains("running", s.Do("wait 0.5"));
        // The key is spent both in the saved data and on the HUD counter.
        Assert.Equal(0, GameData.LoadKey());
        Assert.Equal("0", Shown(Coin_Key_Details.instance.Key_Text));

        s.Do("wait 3");
        Crash(s);
        s.Do("click GUI_Player SaveMe_Close_Btn");
        // After declining, the state is fully reset: middle lane, speed 10, one life, and zero
        // coins and score.
        Assert.Contains("not running | lane Middle x 0.00 y 0.05 z -4.2 | speed 10.0 | lives 1 | coins 0 | score 0", s.Do("show"));
        Assert.Contains("running", s.Do("click GUI_Player Play_Btn"));
        // No errors may be logged across both runs and the restart.
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ObstaclesCountTheirMissionsAndATunnelLowersTheCamera()
    {
        Session s = Run();
        Collision_Test barrier = Next<Collision_Test>(s, c => c.col_with == Collision_Test.CollideWith.Barrier);
        Steer(s, barrier.transform.position.x);
        while (Me.z < barrier.transform.position.z + 1f) s.Do("wait 0.05");
        // Passing one barrier counts it in both the lifetime and the one-run dodge counters.
        Assert.Equal(1, Missions.Mission_Dodge_Barrier);
        Assert.Equal(1, Missions.Onerun_Mission_Dodge);

        Collision_Test tunnel = Next<Collision_Test>(s, c => c.col_with == Collision_Test.CollideWith.Tunnel);
        while (Me.z < tunnel.transform.position.z + 1f) s.Do("wait 0.05");
        // One unit past the tunnel's z, the stone-mouth flag is set; deeper in, isTunnel is set
        // and the camera sits 2 above the runner, checked to one decimal.
        Assert.True(CameraFollow.instance.isTunnelStone); // its stone mouth
        while (Me.z < tunnel.transform.position.z + 8f) s.Do("wait 0.05");
        Assert.True(CameraFollow.instance.isTunnel);
        Assert.Equal(Me.y + 2f, CameraFollow.instance.transform.position.y, 1);
        while (Me.z < tunnel.transform.position.z + 16f) s.Do("wait 0.05");
        s.Do("wait 0.3");
        // Past 16 units and 0.3 s more, both tunnel flags are cleared.
        Assert.False(CameraFollow.instance.isTunnel || CameraFollow.instance.isTunnelStone);
    }

    [Fact]
    public void ACoinNearSpinsIsCountedAndFliesToTheHud()
    {
        Session s = Run();
        // The coin must be at least 25 ahead so its rotation can be sampled before it is reached.
        Item coin = Next<Item>(s, it => it.typeItem == Item.TypeItem.Coin, 25f);
        Steer(s, coin.transform.position.x);
        while (coin.transform.position.z - Me.z > 6f) s.Do("wait 0.05");
        Quaternion before = coin.transform.rotation;
        s.Do("wait 0.1");
        Assert.NotEqual(before, coin.transform.rotation);
        int coins = Game.coin, oneRun = Objectives.OneRun_Coin;
        while (coin.gameObject.activeSelf) s.Do("wait 0.05");
        Assert.Equal(coins + 1, Game.coin);
        // The one-run coin mission mirrors the run's total coin count, not just this single
        // pickup.
        Assert.Equal(Game.coin, Missions.Onerun_Mission_Coin);
        Assert.Equal(oneRun + 1, Objectives.OneRun_Coin);
        // A MovingCoin existing right after the pickup is taken as the coin flying to the HUD.
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<MovingCoin>());
        Assert.Equal("GetCoin", Clip(SoundManager.instance.effects));
    }

    [Fact]
    public void RocketCoinsRaiseThePitchUntilTheStreakEnds()
    {
        Session s = Run();
        PickUp(s, Item.TypeItem.Rocket);
        s.Do("wait 2");
        // Both the static coin pitch and the effects source's pitch must be above 1.1 while rocket
        // coins are being collected.
        Assert.True(Item.Coin_Pitch > 1.1f && SoundManager.instance.effects.pitch > 1.1f);
        s.Do("wait 6");
        // Once the streak ends, the pitch is back at exactly 1.
        Assert.Equal(1f, Item.Coin_Pitch);
    }

    [Fact]
    public void AHeartIsAKeptKeyAndAFaceAKeptFaceShownOnTheCounter()
    {
        Session s = Run();
        int hearts = Objectives.OneRun_HeartPower;
        PickUp(s, Item.TypeItem.Heart);
        // The launch had no saved key, so one heart takes the saved key count from 0 to 1.
        Assert.Equal(1, GameData.LoadKey());
        Assert.Equal("1", Shown(Coin_Key_Details.instance.Key_Text));
        Assert.Equal(1, Missions.Mission_Heart);
        Assert.Equal(hearts + 1, Objectives.OneRun_HeartPower);
        PickUp(s, Item.TypeItem.Face);
        // The 0.1 s wait lets the face counter finish updating on the HUD.
        s.Do("wait 0.1");
        Assert.Equal(1, GameData.LoadFaces());
        Assert.Equal("1", Shown(Coin_Key_Details.instance.Face_Text));
        Assert.False(Coin_Key_Details.instance.isfaceupdate); // counted to the end
    }

    [Fact]
    public void TheMagnetPullsInTheCoinsOfEveryLaneForItsDuration()
    {
        Session s = Run();
        PickUp(s, Item.TypeItem.Magnet);
        Assert.True(Controller.instance.magnet.activeSelf);
        // The runner moves to a different lane: to -2 unless it is already at or left of -1, in
        // which case it moves to 0.
        Steer(s, Me.x > -1f ? -2f : 0f);
        // The coins collected here are those more than 1 unit to the side and within 30 ahead, so
        // only the magnet can bring them in.
        Item[] beside = UnityEngine.Object.FindObjectsOfType<Item>().Where(it => it.typeItem == Item.TypeItem.Coin
            && Mathf.Abs(it.transform.position.x - Me.x) > 1f && it.transform.position.z > Me.z && it.transform.position.z < Me.z + 30f).ToArray();
        Assert.NotEmpty(beside);
        s.Do("wait 3");
        Assert.All(beside, it => Assert.False(it.gameObject.activeSelf));
        // Every coin of the run falls into one of the two magnet counters.
        Assert.Equal(Game.coin, Missions.Mission_Coin_with_Magnet + Missions.Mission_Coin_without_Magnet);
        s.Do("wait 6.7");
        Assert.False(Controller.instance.magnet.activeSelf);
        Assert.Equal(1, Missions.Mission_Magnet);
    }

    [Fact]
    public void TheRocketFliesAtHeight4AQuarterFasterOverFlightCoinsThenSprints()
    {
        Session s = Run();
        float speed = PickUp(s, Item.TypeItem.Rocket);
        // The rocket multiplies the pre-pickup speed by 1.25; for example, 12 becomes 15.
        Assert.Equal(speed * 1.25f, Game.speed, 2);
        Assert.True(PatternSystem.instance.isrocket);
        s.Do("wait 1");
        Assert.Equal(4f, Me.y, 2);
        // Flight coins sit at y 5, one above the rocket's height of 4.
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Item>(), it => it.transform.position.y == 5f && it.transform.position.z < Me.z + 15f);
        int coins = Game.coin;
        s.Do("wait 3");
        Assert.True(Game.coin > coins + 5);
        s.Do("wait 2.1");
        Assert.False(Controller.instance.isRocket);
        // Just after the flight, the sprint timer is set and reads between 1.3 and 1.5.
        Assert.InRange(Controller.instance.timeSprint, 1.3f, 1.5f);
        s.Do("wait 0.5");
        // The flight coins that were laid further than 15 ahead are cleared once the flight is
        // over.
        Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Item>(), it => it.transform.position.y == 5f && it.transform.position.z > Me.z + 15f);
        Assert.Equal(1, Missions.Onerun_Mission_Jetpack);
        Assert.True(Missions.Onerun_Mission_Flytime >= 5);
    }

    [Fact]
    public void AHeadStartFliesForItsDurationAndCountsFlyTime()
    {
        Session s = Run("Headstart", 1);
        s.Do("click GUI_Player HeadStart_Btn");
        s.Do("wait 1");
        Assert.True(Controller.instance.isHeadStart);
        // After 1 s, the head start holds the runner just under the rocket height of 4.
        Assert.InRange(Me.y, 3.95f, 4f);
        s.Do("wait 2.5");
        Assert.False(Controller.instance.isHeadStart);
        Assert.Equal(3, Missions.Mission_FlyTime);
    }

    [Fact]
    public void SlowDividesTheSpeedBy1_7AndTheSpeedComesBackAfter()
    {
        Session s = Run();
        float speed = PickUp(s, Item.TypeItem.Slow);
        // Slow divides the speed: for example, 17 becomes 10.
        Assert.Equal(speed / 1.7f, Game.speed, 2);
        s.Do("wait 6.5");
        GameController game = GameController.instance;
        // The restored speed includes one more step than countAddSpeed counts. For example,
        // starterSpeed 10, countAddSpeed 1 and speedAdd 0.5 give 11.
        Assert.Equal(Game.starterSpeed + (game.countAddSpeed + 1) * game.speedAdd, Game.speed, 2);
        // Three more, the last taken while the one before runs: one power more, not two.
        for (int i = 0; i < 3; i++) PickUp(s, Item.TypeItem.Slow);
        Steer(s, -2f); // the left lane holds no power-ups
        s.Do("wait 10");
        // The show snapshot reports no active powers once the last Slow has run out.
        Assert.Contains("Powers 0", s.Do("show"));
        speed = Game.speed;
        s.Do("wait 10");
        // This is an exact comparison: exactly one speed step is added over these 10 s.
        Assert.Equal(speed + game.speedAdd, Game.speed); // a step every 10 s
    }

    [Fact]
    public void TheMultiplierRaisesTheScoreLevelBy2ForItsDuration()
    {
        // The save holds one 5X and an upgraded 5X time of 6.
        Session s = Run("5XMultiplier", 1, "Item5XMultiplier", 6f);
        int level = GUIManager.Current_TaskLevel;
        PickUp(s, Item.TypeItem.Multiply);
        Assert.Equal(level + 2, GUIManager.Current_TaskLevel);
        Assert.Equal(10f, Controller.instance.timeMultiply, 1);
        float score = Game.score, distance = Game.distance;
        s.Do("wait 1");
        // While the multiplier runs, score grows by distance times (level + 3), two levels above
        // the base rate of level + 1. For example, at level 1, 10 metres give 40 points.
        Assert.Equal((Game.distance - distance) * (level + 3), Game.score - score, 0);
        PickUp(s, Item.TypeItem.Multiply); // a second while it runs
        // Picking up a second Multiply while one runs leaves the level at +2, not +4.
        Assert.Equal(level + 2, GUIManager.Current_TaskLevel);
        // The 5X bought in the shop, spent from the HUD for its upgraded time; none is left after.
        s.Do("click GUI_Player Multiplier5X_Btn");
        s.Do("click GUI_Player Multiplier5X_Btn");
        // Of the two clicks, only one takes effect: the level rises by 5 more, to +7, and the
        // single saved 5X is spent.
        Assert.Equal(level + 7, GUIManager.Current_TaskLevel);
        Assert.Equal(6f, Controller.instance.timeMultiplier5X, 0);
        Assert.Equal(0, GameData.Load5XMultiplier());
        s.Do("wait 10");
        // After 10 s, both powers have ended and the level is back where it started.
        Assert.Equal(level, GUIManager.Current_TaskLevel);
    }

    [Fact]
    public void ADoubleTapRidesAStoredHoverBikeForTheShopsDuration()
    {
        Session s = Run("GetFriend", 2, "ItemScooter", 4f);
        s.Do("wait 0.5");
        float speed = Game.speed;
        // A double tap spends one stored friend, leaving 1 of the 2.
        s.Do("tap 2");
        Assert.True(Controller.instance.isScooter);
        // While on the bike, the camera angle switches to 2 and the speed is the tap-time speed
        // times 1.25.
        Assert.Equal(2, CameraFollow.instance.anglechange);
        Assert.Equal(speed * 1.25f, Game.speed, 2);
        Assert.Equal(1, GameData.LoadFriend());
        s.Do("wait 1");
        s.Do("swipe left"); // the bike's own turn, played through
        s.Do("wait 0.1");
        Assert.True(Controller.instance.animation.IsPlaying("scooterleftturn"));
        s.Do("wait 3");
        // The ride ends after the saved 4 s, and the camera angle returns to 1.
        Assert.False(Controller.instance.isScooter);
        Assert.Equal(1, CameraFollow.instance.anglechange);
        Assert.Equal(1, Missions.Mission_Hoverbike_use);
        Assert.Equal(1, Missions.Mission_Hoverbike_Use_withoutcrashing);
        // The second stored bike is ridden, and the run is lost on it, so the crash counter is
        // saved once the offer is declined.
        s.Do("tap 2");
        Game.life = 0; // the run lost on the bike
        s.Do("wait 0.1");
        s.Do("click GUI_Player SaveMe_Close_Btn");
        Assert.Equal(1, GameData.LoadMission_Hoverbike_Use_Crashing());
    }

    [Fact]
    public void TheRunnerGoesFromTheSkateboardToRunningAndThroughAJump()
    {
        Session s = Run();
        // The pickups laid ahead would start their own clips.
        foreach (Item item in UnityEngine.Object.FindObjectsOfType<Item>()) item.gameObject.SetActive(false);
        AnimationManager animation = Controller.instance.GetComponent<AnimationManager>();
        // The run opens in the skateboard state and switches to Run within 1.5 s; a jump changes
        // the state in the same step as the swipe.
        Assert.True(animation.animationState == animation.SkateHolding);
        s.Do("wait 1.5");
        Assert.True(animation.animationState == animation.Run);
        s.Do("swipe up");
        Assert.True(animation.animationState == animation.Jump);
        s.Do("wait 1.5");
        Assert.True(animation.animationState == animation.Run);
    }

    [Fact]
    public void CarLightsBlinkFromTheRunHoldOnPauseAndCarsHonkByLane()
    {
        Session s = Run();
        CarLight lights = GameObject.Find("SettingMaterial").GetComponent<CarLight>();
        s.Do("wait 0.5");
        Assert.True(lights.is_light_on);
        // Right after the start, the lights are on and their shader brightness is below 3.5.
        Assert.True(lights.Light.GetFloat("_Brightness") < 3.5f);
        // More car lights hold and go on as one.
        AudioSource[] engines = new AudioSource[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject lit = new GameObject("CarLights");
            engines[i] = lit.AddComponent<AudioSource>();
            // These two objects are marked as car lights, so the pause, resume and loss of the run
            // reach them as well.
            lit.AddComponent<AnimationStop>().typeObj = AnimationStop.TypeObject.Car_Light;
        }
        s.Do("click GUI_Player Pause_Btn");
        float held = lights.Light.GetFloat("_Brightness");
        s.Do("wait 1");
        // While paused, the brightness does not change at all.
        Assert.Equal(held, lights.Light.GetFloat("_Brightness"));
        // The traffic's clip, particles, emitter and bird hold too, and go on at the resume.
        Transform traffic = GameObject.Find("Traffic").transform;
        // The four flags read the billboard clip speed, the smoke particles, the steam emitter and
        // the bird's Animator; all are false while paused and true after resuming.
        Func<bool[]> going = () => new[] { traffic.Find("Billboard").animation["Billboard"].speed == 1f, traffic.Find("Smoke").particleSystem.isPlaying,
            traffic.Find("Steam").particleEmitter.enabled, traffic.Find("Bird").GetComponent<Animator>().enabled };
        Assert.Equal(new[] { false, false, false, false }, going());
        s.Do("click GUI_Player Resume_Btn");
        s.Do("wait 0.2");
        Assert.NotEqual(held, lights.Light.GetFloat("_Brightness"));
        Assert.Equal(new[] { true, true, true, true }, going());

        CarHorn car = Next<CarHorn>(s, c => true);
        s.Do("wait 0.6");
        Assert.True(car.audio.isPlaying);
        // The horn clip is picked by lane. The x value is cast to int before dividing by 2, so x
        // -2 gives index 0, x 0 gives 1, and x 1.9 gives (1 / 2) + 1 = 1.
        Assert.Equal(car.HornSound[(int)car.transform.position.x / 2 + 1], car.audio.clip);
        Game.life = 0; // the run lost: every car light's sound stops
        s.Do("wait 0.1");
        // Both engine sources created above stop once the run is lost.
        Assert.All(engines, e => Assert.False(e.isPlaying));
    }

    [Fact]
    public void WeatherComesWithTheRunAndFadesWhenItStops()
    {
        Session s = Run();
        s.Do("wait 1");
        // The child at index weatherKind is the weather shown in this run.
        Transform weather = Snow_n_Rain.instance.transform.GetChild(Snow_n_Rain.weatherKind);
        Assert.True(weather.gameObject.activeSelf);
        float rising = weather.GetComponent<ParticleEmitter>().maxEmission;
        s.Do("wait 1");
        // The emission keeps rising during the first seconds of the run.
        Assert.True(weather.GetComponent<ParticleEmitter>().maxEmission > rising);
        Game.life = 0; // the run lost while the weather still comes in
        s.Do("wait 0.5");
        // Losing the run starts the fade: isSnowEnd is set and the emission falls until the offer
        // is declined, which turns the weather off.
        Assert.True(Snow_n_Rain.instance.isSnowEnd);
        float fading = weather.GetComponent<ParticleEmitter>().maxEmission;
        s.Do("wait 0.5");
        Assert.True(weather.GetComponent<ParticleEmitter>().maxEmission < fading);
        s.Do("click GUI_Player SaveMe_Close_Btn");
        Assert.False(weather.gameObject.activeSelf);
    }

    [Fact]
    public void Track_NeverStopsTheRunnerInAnyLaneAndClearsWhatItPassed()
    {
        Session s = Run();
        // Each lane is held for 20 s in turn.
        foreach (float lane in new[] { 0f, -2f, 2f })
        {
            Steer(s, lane);
            float z = Me.z, distance = Game.distance;
            s.Do("wait 20");
            // The runner's z must advance at least as far as the distance counter, less 1; a stall
            // in any lane would leave it behind.
            Assert.True(Me.z - z >= Game.distance - distance - 1f, "stalled in lane " + lane);
        }
        // Nothing solid except items, and no building, may remain more than 45 behind the runner,
        // and every building must still be active.
        Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Collider>(), c => c.transform.position.z < Me.z - 45f && c.GetComponent<Item>() == null);
        Assert.True(UnityEngine.Object.FindObjectsOfType<Building>().All(b => b.buildingActive && b.transform.position.z > Me.z - 45f));
    }

    [Fact]
    public void RunCounters_ScoreByLevelAndTheStretchesSinceALaneChangeAJumpAndTheFirstCoin()
    {
        Session s = Run();
        float distance = Game.distance;
        s.Do("wait 1");
        // The starting pace is 10 distance per second, checked to one decimal.
        Assert.Equal(10f, Game.distance - distance, 1);
        // The base score is distance times (level + 1).
        Assert.Equal(Game.distance * (GUIManager.Current_TaskLevel + 1), Game.score, 1);
        Assert.Equal((int)Game.score, Missions.Onerun_Mission_Score);
        Assert.Equal((int)Game.score, Objectives.No_Gymnastic_Score);
        s.Do("swipe up");
        s.Do("swipe right");
        // A jump and a lane change restart both of these stretches, so they read near zero right
        // afterwards.
        Assert.InRange(Objectives.No_Gymnastic_Score, 0, 10);
        Assert.InRange(Objectives.OneRun_SingleLane_Distance, 0, 1);
        PickUp(s, Item.TypeItem.Coin);
        int noCoins = Missions.Onerun_Mission_Score_Without_Coins;
        s.Do("wait 1");
        // After the first coin, the score-without-coins counter stops growing.
        Assert.Equal(noCoins, Missions.Onerun_Mission_Score_Without_Coins);
        Assert.Equal((int)Game.score, Missions.MissionScore);
    }

    [Fact]
    public void EndGame_KeepsCoinsAndOnlyABeatenHighScoreAndZeroesTheOneRunCounters()
    {
        Session s = Run("Coin", 100);
        PickUp(s, Item.TypeItem.Coin);
        Crash(s);
        int coins = Game.coin, score = (int)Game.score;
        s.Do("click GUI_Player SaveMe_Close_Btn");
        // The run's coins are added to the 100 saved, and the run's score becomes the saved high
        // score.
        Assert.Equal(100 + coins, GameData.LoadCoin());
        Assert.Equal(score, GameData.LoadHighScore());
        // Declining the offer zeroes the one-run coin counter.
        Assert.Equal(0, Objectives.OneRun_Coin);
        Assert.Equal(1, Missions.Mission_Beat_HighScore);

        s.Do("click GUI_Player Play_Btn");
        s.Do("wait 1");
        // Setting life to 0 after 1 s ends a run far below the saved high score.
        GameAttribute.gameAttribute.life = 0; // a shorter run, below the high score
        s.Do("wait 0.1");
        s.Do("click GUI_Player SaveMe_Close_Btn");
        Assert.Equal(1, Missions.Mission_Beat_HighScore);
        // A lower score leaves both the saved high score and the beat counter unchanged.
        Assert.Equal(score, GameData.LoadHighScore());
    }
}
