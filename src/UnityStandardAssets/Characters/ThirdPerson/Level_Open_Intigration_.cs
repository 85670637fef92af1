/*
 * Sets up one level from the saved PlayerPrefs "Level" number, 1 to 30. It switches on the lead
 * shark, shows Test_Near_Players_1, destroys sharks the level does not use, chooses skin textures
 * and writes 0 to "Shark3". On chained levels it flags each shark that has a successor through
 * zBloodParticle.NextLevelGo. It also writes the next shark into second_Gob_Shark of
 * LevelContinueScript_Reset (second shark) or Level_Continue_second_Shark (third shark) on
 * directioLight_Alias_NextShark. Those components switch the later sharks on, so here such sharks
 * are neither activated nor destroyed.
 */
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    /// <summary>
    /// The branches in Start are the only logic, so adding a level means adding another else-if
    /// with the same pattern.
    /// </summary>
    public class LeveL_Open_Intigration_ : MonoBehaviour
    {
        /// <summary>
        /// Root objects of the five sharks. Each level enables one, keeps the ones later in its
        /// chain, and destroys the rest.
        /// </summary>
        public GameObject Shark_1_Shark;
        public GameObject Shark_2_PAS;
        public GameObject Shark_3_Blue;
        public GameObject Shark_4_Orca;
        public GameObject Shark_5_Octop;
        /// <summary>
        /// Every numbered level switches this on.
        /// </summary>
        public GameObject Test_Near_Players_1;
        /// <summary>
        /// Must carry LevelContinueScript_Reset for two-shark levels, and also
        /// Level_Continue_second_Shark for three-shark levels. GetComponent is called on it for
        /// every handover.
        /// </summary>
        public GameObject directioLight_Alias_NextShark;
        public GameObject Body_FM;
/// Atributo for dress...
            public GameObject shark_dress;
            public GameObject pa_Shark_dress;
            public GameObject Blue_Wale_dress;
            public GameObject orca_dress;
            public GameObject octopus_dress;
            /// <summary>
            /// These are filled only in Start and used only by the level branches.
            /// </summary>
            Renderer shark_Skin;
            Renderer pa_shark_skin;
            Renderer bluewale_skin;
            Renderer orca_Skin;
            Renderer octopus_Skin;

        /// <summary>
        /// Only level 1 switches this on.
        /// </summary>
        public GameObject Tutorial;
        /// <summary>
        /// Dress1 and dress2 are applied to the shark, blue whale, orca and octopus renderers,
        /// never to pa_shark_skin.
        /// </summary>
        public Texture Dress1;
        public Texture dress2;
        /// <summary>
        /// pa_Dress1 and pa_Dress2 are only ever applied to pa_shark_skin.
        /// </summary>
        public Texture pa_Dress1;
        public Texture pa_Dress2;
        /// <summary>
        /// The else-if chain re-reads "Level" on each test until one matches. A missing key reads
        /// as 0 and matches no branch.
        /// </summary>
        void Start()
        {
            // Renderers are cached before the branches because the branches set textures through
            // them. Each dress object needs a Renderer, otherwise GetComponent returns null and
            // the first texture assignment on it throws.
            shark_Skin = shark_dress.gameObject.GetComponent<Renderer>();
            pa_shark_skin = pa_Shark_dress.gameObject.GetComponent<Renderer>();
            bluewale_skin = Blue_Wale_dress.gameObject.GetComponent<Renderer>();
            orca_Skin = orca_dress.gameObject.GetComponent<Renderer>();
            octopus_Skin = octopus_dress.gameObject.GetComponent<Renderer>();



            // Level 1: the first shark alone. No texture is set, so it keeps its material's
            // current texture.
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                Shark_1_Shark.SetActive(true);
                // Level 1 is the only branch that shows the tutorial.
                Tutorial.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                // Destroy takes effect at the end of the frame, so these objects still exist for
                // the rest of Start.
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                // Every branch ends with this reset. A Level value outside 1 to 30 leaves "Shark3"
                // unchanged.
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 2)
            {
                // Level 2: the second shark alone, wearing pa_Dress2.
                Shark_2_PAS.SetActive(true);
                // Renderer.material gives this renderer its own material instance, so other
                // objects sharing the material asset keep their texture.
                pa_shark_skin.material.mainTexture=pa_Dress2;
                Test_Near_Players_1.SetActive(true);
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                Destroy(Shark_1_Shark);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 3)
            {
                // Level 3, two sharks: the first shark in Dress1, then the second shark in
                // pa_Dress1.
                Shark_1_Shark.SetActive(true);
                shark_Skin.material.mainTexture = Dress1;
                Test_Near_Players_1.SetActive(true);
                // NextLevelGo is set only on sharks that have a successor. The last shark in a
                // chain is never flagged here.
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                // The second shark is kept, not activated. LevelContinueScript_Reset.Start calls
                // SetActive(true) on this reference when the handover runs.
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_2_PAS;

                // The skin can be set while the second shark is still inactive, so it is already
                // dressed when it appears.
                pa_shark_skin.material.mainTexture=pa_Dress1;
                // Sharks outside the chain are destroyed. The second shark must survive because
                // the handover component holds a reference to it.
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 4)
            {
                // Level 4: the third shark alone, with its skin unchanged.
                Shark_3_Blue.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 5)
            {
                // Level 5: the fourth shark alone.
                Shark_4_Orca.SetActive(true);
                Test_Near_Players_1.SetActive(true);

                Destroy(Shark_5_Octop);
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                PlayerPrefs.SetInt("Shark3", 0);

            }
            else if (PlayerPrefs.GetInt("Level") == 6)
            {
                // Level 6: the third shark, then the fourth; neither skin is changed.
                Shark_3_Blue.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                // The lead shark's root must carry zBloodParticle, or this GetComponent returns
                // null and the assignment throws.
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_4_Orca;
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 7)
            {
                // Level 7: the fifth shark alone.
                Shark_5_Octop.SetActive(true);
                Test_Near_Players_1.SetActive(true);

                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 8)
            {
                // Level 8: the first shark, then the fifth, both in Dress1.
                Shark_1_Shark.SetActive(true);
                shark_Skin.material.mainTexture = Dress1;
                Test_Near_Players_1.SetActive(true);
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_5_Octop;
                // The same Dress1 texture is used on two different renderers, the shark and the
                // octopus.
                octopus_Skin.material.mainTexture = Dress1;
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 9)
            {
                // Level 9, three sharks: first, then second in pa_Dress2, then third in Dress1.
                // The first shark is active at once, LevelContinueScript_Reset switches on the
                // second, and Level_Continue_second_Shark switches on the third. Sharks four and
                // five are destroyed.
                Shark_1_Shark.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_2_PAS;
                // The middle shark is flagged as well, because it hands over to a third shark.
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                pa_shark_skin.material.mainTexture=pa_Dress2;
                // The third shark goes through Level_Continue_second_Shark, the second handover
                // component on the same object.
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_3_Blue;
                bluewale_skin.material.mainTexture=Dress1;
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 10)
            {
                // Level 10: the second shark, keeping its current skin, then the third in dress2.
                Shark_2_PAS.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_3_Blue;
                bluewale_skin.material.mainTexture=dress2;
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                Destroy(Shark_1_Shark);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 11)
            {
                // Level 11: the fourth shark in Dress1, then the fifth in dress2.
                Shark_4_Orca.SetActive(true);
                orca_Skin.material.mainTexture=Dress1;
                Test_Near_Players_1.SetActive(true);
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_5_Octop;
                octopus_Skin.material.mainTexture=dress2;
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 12)
            {
                // Level 12: the first shark, then the third, both in dress2.
                Shark_1_Shark.SetActive(true);
                shark_Skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_3_Blue;
                bluewale_skin.material.mainTexture=dress2;
                Destroy(Shark_2_PAS);
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 13)
            {
                // Level 13: the fourth shark in dress2, then the first, whose skin is not changed
                // here.
                Shark_4_Orca.SetActive(true);
                orca_Skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                // The chain can lead back to a lower-numbered shark. The order depends only on
                // these assignments, not on the field order.
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_1_Shark;
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 14)
            {
                // Level 14: the second shark in pa_Dress1, then the fourth.
                Shark_2_PAS.SetActive(true);
                pa_shark_skin.material.mainTexture=pa_Dress1;
                Test_Near_Players_1.SetActive(true);
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_4_Orca;
                Destroy(Shark_1_Shark);
                Destroy(Shark_3_Blue);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 15)
            {
                // Level 15: the fifth shark, then the second; no skins change.
                Shark_5_Octop.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_5_Octop.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_2_PAS;
                Destroy(Shark_1_Shark);
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 16)
            {
                // Level 16: the third shark, then the fifth in Dress1.
                Shark_3_Blue.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_5_Octop;
                octopus_Skin.material.mainTexture=Dress1;
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 17)
            {
                // Level 17: second in pa_Dress2, third in dress2, fourth in Dress1. Only the
                // second and third get NextLevelGo.
                Shark_2_PAS.SetActive(true);
                pa_shark_skin.material.mainTexture=pa_Dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_3_Blue;
                bluewale_skin.material.mainTexture=dress2;
                // This flag goes on the third shark because it is the middle of this chain. It
                // hands over to the fourth through Level_Continue_second_Shark.
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_4_Orca;
                orca_Skin.material.mainTexture=Dress1;
                Destroy(Shark_1_Shark);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 18)
            {
                // Level 18: third in Dress1, fourth in dress2, fifth in dress2.
                Shark_3_Blue.SetActive(true);
                bluewale_skin.material.mainTexture=Dress1;
                Test_Near_Players_1.SetActive(true);
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_4_Orca;
                orca_Skin.material.mainTexture=dress2;
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_5_Octop;
                octopus_Skin.material.mainTexture=dress2;
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 19)
            {
                // Level 19: fourth, then fifth, then first in Dress1.
                Shark_4_Orca.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_5_Octop;
                Shark_5_Octop.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_1_Shark;
                shark_Skin.material.mainTexture=Dress1;
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 20)
            {
                // Level 20: first in dress2, fourth in Dress1, then second.
                Shark_1_Shark.SetActive(true);
                shark_Skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_4_Orca;
                orca_Skin.material.mainTexture=Dress1;
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_2_PAS;
                Destroy(Shark_3_Blue);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 21)
            {
                // Level 21: second in pa_Dress1, then fourth, then first.
                Shark_2_PAS.SetActive(true);
                pa_shark_skin.material.mainTexture=pa_Dress1;
                Test_Near_Players_1.SetActive(true);
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_4_Orca;
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_1_Shark;
                Destroy(Shark_3_Blue);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 22)
            {
                // Level 22: third in dress2, fifth in Dress1, then first in dress2.
                Shark_3_Blue.SetActive(true);
                bluewale_skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_5_Octop;
                octopus_Skin.material.mainTexture=Dress1;
                Shark_5_Octop.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_1_Shark;
                shark_Skin.material.mainTexture=dress2;
                Destroy(Shark_2_PAS);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 23)
            {
                // Level 23: fourth in dress2, first in Dress1, then second in pa_Dress2.
                Shark_4_Orca.SetActive(true);
                orca_Skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_1_Shark;
                shark_Skin.material.mainTexture=Dress1;
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_2_PAS;
                pa_shark_skin.material.mainTexture=pa_Dress2;
                Destroy(Shark_3_Blue);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 24)
            {
                // Level 24: fifth in dress2, then third, then second.
                Shark_5_Octop.SetActive(true);
                octopus_Skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_5_Octop.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_3_Blue;
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_2_PAS;
                Destroy(Shark_1_Shark);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 25)
            {
                // Level 25: fifth, then first, then fourth in Dress1.
                Shark_5_Octop.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_5_Octop.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_1_Shark;
                Shark_1_Shark.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_4_Orca;
                orca_Skin.material.mainTexture=Dress1;
                Destroy(Shark_2_PAS);
                Destroy(Shark_3_Blue);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 26)
            {
                // Level 26: second in pa_Dress1, then fourth, then fifth.
                Shark_2_PAS.SetActive(true);
                pa_shark_skin.material.mainTexture=pa_Dress1;
                Test_Near_Players_1.SetActive(true);
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_4_Orca;
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_5_Octop;
                Destroy(Shark_1_Shark);
                Destroy(Shark_3_Blue);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 27)
            {
                // Level 27: fourth in dress2, then third, then first.
                Shark_4_Orca.SetActive(true);
                orca_Skin.material.mainTexture=dress2;
                Test_Near_Players_1.SetActive(true);
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_3_Blue;
                Shark_3_Blue.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_1_Shark;
                Destroy(Shark_2_PAS);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 28)
            {
                // Level 28: fifth, then second in pa_Dress2, then first.
                Shark_5_Octop.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_5_Octop.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_2_PAS;
                pa_shark_skin.material.mainTexture=pa_Dress2;
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<Level_Continue_second_Shark>().second_Gob_Shark = Shark_1_Shark;
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 29)
            {
                // Level 29: the fourth shark, then the third, with no skin changes.
                Shark_4_Orca.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_4_Orca.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_3_Blue;
                Destroy(Shark_1_Shark);
                Destroy(Shark_2_PAS);
                Destroy(Shark_5_Octop);
                PlayerPrefs.SetInt("Shark3", 0);
            }
            else if (PlayerPrefs.GetInt("Level") == 30)
            {
                // Level 30: the second shark, then the first. This is the highest level handled,
                // so any larger saved number sets nothing up.
                Shark_2_PAS.SetActive(true);
                Test_Near_Players_1.SetActive(true);
                Shark_2_PAS.GetComponent<zBloodParticle>().NextLevelGo=true;
                directioLight_Alias_NextShark.GetComponent<LevelContinueScript_Reset>().second_Gob_Shark = Shark_1_Shark;
                Destroy(Shark_3_Blue);
                Destroy(Shark_4_Orca);
                Destroy(Shark_5_Octop);
                // The chain has no final else, so unmatched values fall through with all sharks
                // left as the scene had them.
                PlayerPrefs.SetInt("Shark3", 0);
            }
        }
    }
}
