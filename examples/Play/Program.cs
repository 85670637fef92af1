using System;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

// The start: does the Unity player's part for the game's scripts.
//   menu [claim]      the main menu for 5 s, then a click on the daily bonus claim button if asked
//   level [N] [hits]  the game scene for the stored Level (N stores it), with that many arrows
string scene = args.Length > 0 ? args[0] : "menu";
if (scene == "menu")
{
    Menu menu = Scenes.Menu();
    Engine.Run(5f);
    if (args.Length > 1 && args[1] == "claim")
    {
        Rect button = menu.DailyBonusClaimBtn.GetScreenRect();
        Input.Click(new Vector3(button.x + button.width / 2, button.y + button.height / 2, 0));
        Engine.Run(2f);
    }
    Console.WriteLine(menu.DayText.text + ", TotalScore " + PlayerPrefs.GetInt("TotalScore")
        + ", bonus page " + (menu.DailyBonusObject.activeSelf ? "showing" : "hidden"));
}
else if (scene == "level")
{
    if (args.Length > 1)
    {
        PlayerPrefs.SetInt("Level", int.Parse(args[1]));
    }
    Scenes.Level();
    Engine.Run(0.1f);
    // A level outside 1 to 30 puts no creature in play, so there is nothing to hit.
    for (int hits = args.Length > 2 ? int.Parse(args[2]) : 0; hits > 0 && zBloodParticle.zbldreferenece != null; hits--)
    {
        // Each arrow waits for a creature in play that can take it (Health 1 to 3): in a chained
        // level the next one comes in a few seconds after the last one dies. Once the game has
        // loaded another scene, no more arrows fly.
        RunWhile(() => zBloodParticle.zbldreferenece.Health < 1 || zBloodParticle.zbldreferenece.Health > 3);
        if (Application.loadedLevel != 0)
        {
            break;
        }
        Scenes.Hit();
    }
    RunWhile(() => true);
    Console.WriteLine("scene " + Application.loadedLevel + ", Level " + PlayerPrefs.GetInt("Level")
        + ", Earned_Score " + PlayerPrefs.GetInt("Earned_Score") + ", Level_Clear " + PlayerPrefs.GetInt("Level_Clear"));
}
else
{
    Console.WriteLine("usage: Play menu [claim] | Play level [N] [hits]");
    return 1;
}
PlayerPrefs.Save();
return 0;

// Runs frames while the wait goes on, until the game loads another scene, or 30 s pass.
static void RunWhile(Func<bool> waiting)
{
    for (int frame = 0; frame < 1500 && Application.loadedLevel == 0 && waiting(); frame++)
    {
        Engine.Step();
    }
}
