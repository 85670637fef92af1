/*
 * Drives the level scene end to end. Each test seeds PlayerPrefs and builds the scene through Open
 * or Make. It then causes hits with Scenes.Hit or collisions with SendMessage, and moves time on
 * with Engine.Step or Engine.Run. Finally it checks which objects are active or gone, which
 * components are enabled, the animator states and the PlayerPrefs the scripts wrote. The level
 * number goes in through the Level key and comes back out through that key, together with the
 * scene index in Application.loadedLevel, when a level ends. Fresh resets the engine and
 * PlayerPrefs before every test, so no test sees another's state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class LevelTests : Fresh
{
    /// <summary>
    /// Level has to be in PlayerPrefs before Scenes.Level builds the scene. The short Engine.Run
    /// then lets the scene run for a moment, because the tests assert on it straight after Open.
    /// </summary>
    static LeveL_Open_Intigration_ Open(int level)
    {
        PlayerPrefs.SetInt("Level", level);
        LeveL_Open_Intigration_ scene = Scenes.Level();
        Engine.Run(0.1f);
        return scene;
    }

    static void RunUntilLoad()
    {
        // The 1500-frame cap ends the wait if no level load ever happens, so the test's next
        // assert fails instead of the test hanging.
        for (int frame = 0; frame < 1500 && Application.loadedLevel == 0; frame++)
        {
            Engine.Step();
        }
    }

    static Texture Skin(GameObject dress)
    {
        // Gives null when no texture was assigned, as the first creature's dress shows in the
        // level 9 test.
        return dress.GetComponent<Renderer>().material.mainTexture;
    }

    [Fact]
    public void ThreeCreatureLevelActivatesTheFirstAndChainsTheOthers()
    {
        PlayerPrefs.SetInt("FirstHit", 42);
        LeveL_Open_Intigration_ level = Open(9);
        GameObject light = level.directioLight_Alias_NextShark;
        Assert.True(level.Shark_1_Shark.activeSelf && level.Test_Near_Players_1.activeSelf);
        Assert.False(level.Tutorial.activeSelf || level.Shark_2_PAS.activeSelf);
        Assert.True(level.Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo && level.Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo);
        Assert.False(level.Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo);
        Assert.Same(level.Shark_2_PAS, light.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark);
        Assert.Same(level.Shark_3_Blue, light.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark);
        // Each waiting creature's dress gets a texture picked for the level, while the first
        // creature's dress keeps none.
        Assert.Same(level.pa_Dress2, Skin(level.pa_Shark_dress));
        Assert.Same(level.Dress1, Skin(level.Blue_Wale_dress));
        Assert.Null(Skin(level.shark_dress));
        // The creature's Start clears a death mark left from an earlier level, so it does not rise.
        Assert.Equal(-5f, level.Shark_1_Shark.transform.position.y);
        // Creatures the level does not use are destroyed, not just hidden: Gone switches each one
        // on and still cannot find it. Because Gone activates what it checks, these checks come
        // last.
        Assert.True(Gone(level.Shark_4_Orca) && Gone(level.Shark_5_Octop));
        Assert.False(Gone(level.Shark_2_PAS) || Gone(level.Shark_3_Blue));
    }

    [Fact]
    public void LevelOutsideOneToThirtyTouchesNothing()
    {
        PlayerPrefs.SetInt("Shark3", 5);
        LeveL_Open_Intigration_ level = Open(31);
        Assert.Equal(5, PlayerPrefs.GetInt("Shark3"));
        Assert.False(level.Shark_1_Shark.activeSelf || level.Test_Near_Players_1.activeSelf);
        Assert.False(Gone(level.Shark_4_Orca));
    }

    [Fact]
    public void ThreeArrowsKillTheCreatureWhichRisesAndEndsTheLevel()
    {
        LeveL_Open_Intigration_ level = Open(1);
        GameObject shark = level.Shark_1_Shark;
        zBloodParticle blood = shark.GetComponent<zBloodParticle>();
        Assert.True(level.Tutorial.activeSelf);

        // Input_Canvas_Cf[0] is the shoot control: the first hit hides it and the second hit
        // brings it back.
        GameObject shoot = CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[0];
        // The first hit removes HealthImage3, shows HealthImage2 and stores FirstHit as 1; one
        // Step later no object named Arrow can be found.
        Scenes.Hit();
        Assert.False(blood.HealthImage3.activeSelf || shoot.activeSelf);
        Assert.True(blood.HealthImage2.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstHit"));
        Engine.Step();
        Assert.Null(GameObject.Find("Arrow"));

        // The second hit shows the last health icon and brings back the shoot control. It also
        // starts the attack: EnemyAttack goes on, Stop is set to 10 and Bite plays.
        Scenes.Hit();
        Assert.True(blood.HealthImage1.activeSelf && shoot.activeSelf);
        Assert.True(shark.GetComponent<EnemyAttack>().enabled);
        Assert.Equal(10, PlayerPrefs.GetInt("Stop"));
        Assert.True(blood.anim_change_Run.GetCurrentAnimatorStateInfo(0).IsName("Bite"));

        // The third hit kills the creature. Its collider and attack go off, the last icon and the
        // diver are hidden, and the slow-motion script's RayEnemyFront is set.
        Scenes.Hit();
        Assert.False(shark.GetComponent<BoxCollider>().enabled || shark.GetComponent<EnemyAttack>().enabled || blood.HealthImage1.activeSelf);
        Assert.False(blood.Real_player.activeSelf);
        Assert.True(slowmotionScript.slowmotionscriptreference.RayEnemyFront);
        // The dead creature rises from its start at y -5. It is above -4.9 after 1.5 seconds and
        // at least -3.1 by the time the next scene loads.
        Engine.Run(1.5f);
        Assert.True(shark.transform.position.y > -4.9f);
        RunUntilLoad();
        Assert.True(shark.transform.position.y >= -3.1f);
        // Ending level 1 loads scene 5 and sets Level to 2 and Level_Clear to 2, with Earned_Score
        // 500 and Killed 2.
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(500, PlayerPrefs.GetInt("Earned_Score"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level_Clear"));
        Assert.Equal(2, PlayerPrefs.GetInt("Killed"));
    }

    [Fact]
    public void LevelEndKeepsTheHighestClearedLevelAndStopsAtThirty()
    {
        zBloodParticle blood = Make<zBloodParticle>();
        PlayerPrefs.SetInt("Level", 3);
        PlayerPrefs.SetInt("Level_Clear", 7);
        // Outlook is sent straight to a bare creature. From Level 3 it stores 4 and Earned_Score
        // 1000 but keeps Level_Clear at 7, the higher value.
        blood.gameObject.SendMessage("Outlook");
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Earned_Score"));
        Assert.Equal(7, PlayerPrefs.GetInt("Level_Clear"));

        // At Level 30 the level does not go past 30, Level_Clear is raised from 7 to 30, and
        // Earned_Score still reads 1000.
        PlayerPrefs.SetInt("Level", 30);
        blood.gameObject.SendMessage("Outlook");
        Assert.Equal(30, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Earned_Score"));
        Assert.Equal(30, PlayerPrefs.GetInt("Level_Clear"));
    }

    [Fact]
    public void DeadCreatureOfAChainBringsTheNextOneTheControlsAndTheFollower()
    {
        LeveL_Open_Intigration_ level = Open(9);
        CameraManager cameras = CameraManager.Cam_Manage_Reference;
        foreach (GameObject next in new[] { level.Shark_2_PAS, level.Shark_3_Blue })
        {
            Scenes.Hit();
            Scenes.Hit();
            Scenes.Hit();
            // zbldreferenece points at the creature being fought. It is read after the kill and
            // compared again after the hand-over.
            GameObject dead = zBloodParticle.zbldreferenece.gameObject;
            // Cameras and controls are put in the opposite state first, so the asserts below show
            // that the hand-over restores them.
            cameras.primaryCamera.enabled = false;
            cameras.secondaryCamera.enabled = true;
            foreach (GameObject control in cameras.Input_Canvas_Cf)
            {
                control.SetActive(false);
            }
            // Steps until the next creature is switched on, at most 500 frames. One extra Step
            // follows, because Destroy only lands at the end of a frame and Gone would still find
            // the dead creature.
            for (int frame = 0; frame < 500 && !next.activeSelf; frame++)
            {
                Engine.Step();
            }
            Engine.Step();
            Assert.True(Gone(dead));
            Assert.Same(next, zBloodParticle.zbldreferenece.gameObject);
            Assert.False(cameras.secondaryCamera.enabled);
            Assert.True(cameras.primaryCamera.enabled && cameras.Input_Canvas_Cf[0].activeSelf && cameras.Input_Canvas_Cf[1].activeSelf && cameras.Input_Canvas_Cf[2].activeSelf);
            Assert.True(level.Shark_1_Shark.GetComponent<zBloodParticle>().Real_player.activeSelf);
            GameObject follower = level.directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().follower_testNearPlayer2;
            // After 2.1 seconds the follower is active and within 0.1 of the new creature.
            Engine.Run(2.1f);
            Assert.True(follower.activeSelf);
            Assert.True((next.transform.position - follower.transform.position).magnitude < 0.1f);
        }
        // The third creature has NextLevelGo false, so its death ends level 9: Level becomes 10
        // and scene 5 loads.
        Scenes.Hit();
        Scenes.Hit();
        Scenes.Hit();
        RunUntilLoad();
        Assert.Equal(10, PlayerPrefs.GetInt("Level"));
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void DiverTouchedAfterTheFollowerIsCaughtAndTheSceneReloads()
    {
        LeveL_Open_Intigration_ level = Open(1);
        GameObject shark = level.Shark_1_Shark;
        zBloodParticle blood = shark.GetComponent<zBloodParticle>();
        Collider diver = blood.Real_player.GetComponent<Collider>();
        // The diver touching the creature does nothing until the follower Test_Near_Players_1 has
        // touched him first.
        shark.SendMessage("OnTriggerEnter", diver);
        Assert.True(blood.Real_player.activeSelf);

        level.Test_Near_Players_1.SendMessage("OnTriggerEnter", diver);
        shark.SendMessage("OnTriggerEnter", diver);
        // Once caught, the second control and the primary camera go off, the front camera and the
        // dummy diver show, and the real diver is hidden.
        Assert.False(CameraManager.Cam_Manage_Reference.Input_Canvas_Cf[1].activeSelf || CameraManager.Cam_Manage_Reference.primaryCamera.enabled);
        Assert.True(blood.front_Cam.activeSelf && blood.dummy_Player_out.activeSelf);
        Assert.False(blood.Real_player.activeSelf);
        // The reload is timed. After 6.4 seconds no scene has loaded and no object named Mp is
        // found; 0.2 seconds later scene 5 is loaded and Player_Dead reads 0.
        Engine.Run(6.4f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Null(GameObject.Find("Mp"));
        Engine.Run(0.2f);
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("Player_Dead"));
    }

    [Fact]
    public void DiverCaughtAtHealthOneBlocksTheDeath()
    {
        LeveL_Open_Intigration_ level = Open(1);
        GameObject shark = level.Shark_1_Shark;
        zBloodParticle blood = shark.GetComponent<zBloodParticle>();
        Scenes.Hit();
        Scenes.Hit();
        // Two hits leave one health icon. Being caught then brings up the front camera, and a
        // third hit afterwards leaves the collider enabled, so no kill happens.
        shark.SendMessage("OnTriggerEnter", blood.Real_player.GetComponent<Collider>());
        Assert.True(blood.front_Cam.activeSelf);
        Scenes.Hit();
        Assert.True(shark.GetComponent<BoxCollider>().enabled);
        Assert.NotEqual(42, PlayerPrefs.GetInt("FirstHit"));
    }

    [Fact]
    public void ChaseClosesOnTheDiverUntilHeIsOnTheGround()
    {
        LeveL_Open_Intigration_ level = Open(1);
        Transform shark = level.Shark_1_Shark.transform, diver = ThirdPersonSwimmerController.tpscrefere.transform;
        Scenes.Hit();
        Scenes.Hit();
        // After two hits the creature chases the diver, and over 3 seconds the gap shrinks by more
        // than 1.
        float before = (diver.position - shark.position).magnitude;
        Engine.Run(3);
        Assert.True((diver.position - shark.position).magnitude < before - 1);

        // A Ground box under the diver makes him grounded within 0.1 seconds, which ends the
        // chase. The attack goes off, WaypointMover comes on, Stop is reset to 0 and Idle plays.
        new GameObject("Ground").AddComponent<BoxCollider>().transform.position = new Vector3(0, -0.8f, 0);
        Engine.Run(0.1f);
        Assert.True(ThirdPersonSwimmerController.tpscrefere.Ground);
        Assert.False(shark.GetComponent<EnemyAttack>().enabled);
        Assert.True(shark.GetComponent<WaypointMover>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("Stop"));
        Assert.True(shark.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        // Back on its waypoints the creature moves in x but holds its height.
        Vector3 start = shark.position;
        Engine.Run(0.5f);
        Assert.Equal(start.y, shark.position.y);
        Assert.NotEqual(start.x, shark.position.x);

        // Setting Stop back to 10 freezes the creature in place for the whole half second.
        PlayerPrefs.SetInt("Stop", 10);
        start = shark.position;
        Engine.Run(0.5f);
        Assert.Equal(start, shark.position);
    }

    [Fact]
    public void OctopusLosesAHealthIconAnArrowAndDiesAtTheThird()
    {
        LeveL_Open_Intigration_ level = Open(7);
        octopus_Info octopus = level.Shark_5_Octop.GetComponent<octopus_Info>();
        // Level 7 brings the octopus, which starts in Run. Each hit hides one health icon: health,
        // then health1, then health2.
        Assert.True(octopus.anim_octo.GetCurrentAnimatorStateInfo(0).IsName("Run"));
        Scenes.Hit();
        Assert.False(octopus.health.activeSelf);
        Assert.True(octopus.health1.activeSelf);
        Scenes.Hit();
        Assert.False(octopus.health1.activeSelf);
        // The third hit brings healthPoints to 0, hides the female diver, turns off the gun Button
        // and shows Camera_Front; the level end then stores Level 8.
        Scenes.Hit();
        Assert.Equal(0, octopus.healthPoints);
        Assert.False(octopus.health2.activeSelf || octopus.female_Diver.activeSelf || octopus.gun.GetComponent<Button>().enabled);
        Assert.True(octopus.Camera_Front.activeSelf);
        RunUntilLoad();
        Assert.Equal(8, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void DiverNearTheOctopusStartsTheBiteAndTheCloseCameraReplacesHim()
    {
        LeveL_Open_Intigration_ level = Open(7);
        GameObject octopus = level.Shark_5_Octop;
        Security_attackEnimy attack = octopus.GetComponent<Security_attackEnimy>();
        Collider diver = attack.player_Real.GetComponent<Collider>();
        // The follow_Octopus trigger swaps the octopus's scripts: Octopus_Behaviour and
        // octopus_Info go off, Security_attackEnimy comes on, Stop is set to 10 and Bite plays.
        // The octopus then closes on the diver by more than 1 in 3 seconds.
        GameObject.Find("follow_Octopus").SendMessage("OnTriggerEnter", diver);
        Assert.False(octopus.GetComponent<Octopus_Behaviour>().enabled || octopus.GetComponent<octopus_Info>().enabled);
        Assert.True(attack.enabled);
        Assert.Equal(10, PlayerPrefs.GetInt("Stop"));
        Assert.True(octopus.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Bite"));
        float before = (attack.Player.position - octopus.transform.position).magnitude;
        Engine.Run(3);
        Assert.True((attack.Player.position - octopus.transform.position).magnitude < before - 1);

        // Touching the octopus itself hides the three ui objects. 2.1 seconds later the attack is
        // off and the octopus idles; after one more second cam_Close shows and the diver is
        // hidden.
        octopus.SendMessage("OnTriggerEnter", diver);
        Assert.False(attack.ui1.activeSelf || attack.ui2.activeSelf || attack.ui3.activeSelf);
        Engine.Run(2.1f);
        Assert.False(attack.enabled);
        Assert.True(octopus.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        Engine.Run(1);
        Assert.True(attack.cam_Close.activeSelf);
        Assert.False(attack.player_Real.activeSelf);
    }
}
