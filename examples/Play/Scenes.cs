using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

/// <summary>
/// Builds the two scenes the scripts' main jobs run in, as the Unity player loads them: every
/// object is named like the inspector field it fills.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Fills every public field of type GameObject, or of a Component type, that is still null with
    /// a new object named after the field, carrying that component.
    /// </summary>
    public static T Wire<T>(T component) where T : Component
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(component) != null)
            {
                continue;
            }
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(component, new GameObject(field.Name));
            }
            else if (field.FieldType == typeof(Transform))
            {
                field.SetValue(component, new GameObject(field.Name).transform);
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
            }
        }
        return component;
    }

    /// <summary>
    /// The main menu: daily bonus, sound settings, popups, the sharks and the sign-in.
    /// </summary>
    public static Menu Menu()
    {
        Menu menu = Wire(new GameObject("Menu").AddComponent<Menu>());
        // The claim button: 200 x 80 pixels around the middle of the screen.
        menu.DailyBonusClaimBtn.transform.position = new Vector3(0.5f, 0.5f, 0);
        menu.DailyBonusClaimBtn.pixelInset = new Rect(-100, -40, 200, 80);
        Wire(new GameObject("SoundSystem").AddComponent<SoundSystem>());
        new GameObject("PopupControl").AddComponent<PopupControl>();
        PopupManager popups = Wire(new GameObject("PopupManager").AddComponent<PopupManager>());
        // The popups wait hidden until the scripts show them.
        foreach (GameObject popup in new[] { popups.unlock50, popups.unlockships, popups.ratepopup, popups.unlockLevels, popups.watchvideobar, popups.checkinternet })
        {
            popup.SetActive(false);
        }
        string xml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "src", "Resources", "MTS.xml"));
        new GameObject("MTSReadXML").AddComponent<MTSReadXML>().MTS = new TextAsset(xml);
        Wire(new GameObject("Sharks_Fly").AddComponent<Sharks_Fly>());
        new GameObject("GoogleSignIn").AddComponent<GoogleSignIn>();
        return menu;
    }

    /// <summary>
    /// The game scene for the stored Level. The five creatures wait inactive below y -3.1, from
    /// where a dead one rises; LeveL_Open_Intigration_ picks those the level plays.
    /// </summary>
    public static LeveL_Open_Intigration_ Level()
    {
        GameObject swimmer = new GameObject("Real_player") { tag = "Player" };
        swimmer.AddComponent<Collider>();
        swimmer.AddComponent<ThirdPersonSwimmerController>();
        GameObject[] controls = { new GameObject("Input_Canvas_Cf0"), new GameObject("Input_Canvas_Cf1"), new GameObject("Input_Canvas_Cf2") };
        CameraManager cameras = new GameObject("CameraManager").AddComponent<CameraManager>();
        cameras.Input_Canvas_Cf = controls;
        Wire(cameras);
        new GameObject("CamOneTwoUnableDisable").AddComponent<CamOneTwoUnableDisable>();
        new GameObject("slowmotionScript").AddComponent<slowmotionScript>();
        new GameObject("Mp");
        new GameObject("Leg").AddComponent<MeshRenderer>().enabled = false;
        GameObject follower1 = new GameObject("Test_Near_Players_1");
        GameObject follower2 = new GameObject("follower_testNearPlayer2");
        follower1.AddComponent<FollowEnemyTransform>();
        follower2.AddComponent<FollowEnemyTransform>();
        follower1.SetActive(false);
        follower2.SetActive(false);
        GameObject light = new GameObject("directioLight_Alias_NextShark") { tag = "DirLig" };
        GameObject tutorial = new GameObject("Tutorial");
        Wire(tutorial.AddComponent<TutorialScript>());
        tutorial.SetActive(false);

        LeveL_Open_Intigration_ level = new GameObject("LeveL_Open_Intigration_").AddComponent<LeveL_Open_Intigration_>();
        level.Test_Near_Players_1 = follower1;
        level.directioLight_Alias_NextShark = light;
        level.Tutorial = tutorial;
        Transform[] route = { new GameObject("WaypointA").transform, new GameObject("WaypointB").transform };
        route[0].position = new Vector3(-5, 0, 10);
        route[1].position = new Vector3(5, 0, 10);
        zBloodParticle first = null;
        foreach (FieldInfo field in typeof(LeveL_Open_Intigration_).GetFields())
        {
            if (field.Name.StartsWith("Shark_"))
            {
                GameObject creature = new GameObject(field.Name);
                creature.transform.position = new Vector3(0, -5, 10);
                creature.AddComponent<Animator>();
                creature.AddComponent<BoxCollider>();
                creature.AddComponent<WaypointMover>().waypoints = route;
                EnemyAttack attack = creature.AddComponent<EnemyAttack>();
                attack.Player = swimmer.transform;
                attack.enabled = false;
                zBloodParticle blood = creature.AddComponent<zBloodParticle>();
                blood.Real_player = swimmer;
                blood.directinlight = light;
                if (first == null)
                {
                    first = Wire(blood);
                }
                else
                {
                    // The HUD, cameras and checks are the scene's own, shared by every creature.
                    foreach (FieldInfo shared in typeof(zBloodParticle).GetFields())
                    {
                        if (shared.FieldType == typeof(GameObject))
                        {
                            shared.SetValue(blood, shared.GetValue(first));
                        }
                    }
                }
                creature.SetActive(false);
                field.SetValue(level, creature);
            }
            else if (field.Name.EndsWith("dress"))
            {
                GameObject dress = new GameObject(field.Name);
                dress.AddComponent<MeshRenderer>();
                field.SetValue(level, dress);
            }
            else if (field.FieldType == typeof(Texture))
            {
                field.SetValue(level, new Texture { name = field.Name });
            }
        }
        Wire(level);
        foreach (GameObject hidden in new[] { first.HealthImage1, first.HealthImage2, first.front_Cam, first.Close_Cam, first.dummy_Player_out, first.Player_Female_Drag })
        {
            hidden.SetActive(false);
        }

        GameObject octopus = level.Shark_5_Octop;
        octopus_Info info = octopus.AddComponent<octopus_Info>();
        info.Camera_Front = first.front_Cam;
        info.female_Diver = swimmer;
        info.gun = new GameObject("gun");
        info.gun.AddComponent<Button>();
        info.gun.AddComponent<Image>();
        Wire(info);
        octopus.AddComponent<Octopus_Behaviour>();
        Security_attackEnimy security = octopus.AddComponent<Security_attackEnimy>();
        security.enabled = false;
        security.Player = swimmer.transform;
        security.cam_Close = first.Close_Cam;
        security.player_Real = swimmer;
        security.ui1 = controls[0];
        security.ui2 = controls[1];
        security.ui3 = controls[2];
        new GameObject("follow_Octopus").AddComponent<follow_Octopus>().octopus = octopus;

        // The continue scripts bring the next creature in with the diver, full health and the
        // enemy checks back.
        LevelContinueScript_Reset reset = light.AddComponent<LevelContinueScript_Reset>();
        Level_Continue_second_Shark second = light.AddComponent<Level_Continue_second_Shark>();
        reset.enabled = false;
        second.enabled = false;
        reset.follower_testNearPlayer2 = second.follower_testNearPlayer2 = follower2;
        reset.ResetAll_Gob_Active = second.ResetAll_Gob_Active = new[] { swimmer, first.HealthImage3, first.EnimCheck1, first.EnimCheck2 };
        reset.ResetAll_Gob_DeActive = second.ResetAll_Gob_DeActive = new[] { first.HealthImage1, first.HealthImage2 };
        Wire(reset);
        Wire(second);
        return level;
    }

    /// <summary>
    /// One arrow into the creature in play: its trigger, then 1 s later the hit animation's events.
    /// </summary>
    public static void Hit()
    {
        GameObject creature = zBloodParticle.zbldreferenece.gameObject;
        GameObject arrow = new GameObject("Arrow") { tag = "Arrow" };
        arrow.AddComponent<Rigidbody>();
        creature.SendMessage("OnTriggerEnter", arrow.AddComponent<Collider>());
        Engine.Run(1f);
        creature.SendMessage("DestroyHitGob");
        if (creature.GetComponent<octopus_Info>() != null)
        {
            creature.SendMessage("Main_Fun");
        }
    }
}
