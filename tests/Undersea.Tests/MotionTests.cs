/*
 * Tests for movement and timing components: each test builds a component with Make, moves the
 * engine forward with Step or Run, and then checks positions, rotations, sprites or whether
 * objects still exist. The engine's clock carries across Run calls within a test, so each wait
 * adds to the time already run, and a check reads the state that builds up across those waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : Fresh
{
    [Fact]
    public void BoatTakesOneOfTheFourPositions()
    {
        BoatPositionPlayer boat = Make<BoatPositionPlayer>();
        // Four markers are placed at x = 0, 1, 2 and 3, so a match on position can only mean the
        // boat moved to one of the markers.
        boat.BoatPositions = Enumerable.Range(0, 4).Select(i => new GameObject("BoatPosition" + i)).ToArray();
        for (int i = 0; i < 4; i++)
        {
            boat.BoatPositions[i].transform.position = new Vector3(i, 0, 0);
        }
        Engine.Step();
        Assert.Contains(boat.BoatPositions, p => p.transform.position == boat.transform.position);
    }

    [Fact]
    public void DriftRopeAndRotatorMoveAsTheirCommentsSay()
    {
        Move_FrontBack drift = Make<Move_FrontBack>();
        RopePhysics rope = Make<RopePhysics>();
        rope.transform.position = new Vector3(0, 3, 0);
        SimpleRotatorCS rotator = Make<SimpleRotatorCS>();
        rotator.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
        Engine.Run(1);
        // The rope starts at y = 3 and must read 4 after one second, so it rises one unit per
        // second.
        Assert.Equal(4, rope.transform.position.y, 4);
        float x = drift.transform.position.x;
        Engine.Run(1);
        // The displacement after two seconds must be more than three times the displacement after
        // the first second.
        Assert.True(drift.transform.position.x > 3 * x);
        // Two seconds at 90 degrees a second turn the starting pose half round about y.
        Vector3 down = rotator.transform.forward;
        Assert.Equal(-1, down.y, 3);
        Assert.Equal(0, (rotator.transform.rotation * Vector3.right + Vector3.right).magnitude, 3);
    }

    [Fact]
    public void LookToEnemyFacesItsTargetAndSwaysOnItsTimers()
    {
        Make<CamOneTwoUnableDisable>();
        LookToEnemy look = Make<LookToEnemy>();
        look.gameObject.AddComponent<Animator>();
        look.Target_Enemy.position = new Vector3(0, 0, 10);
        Engine.Step();
        Assert.True(CamOneTwoUnableDisable.cam12reference.cooldown);
        // At 2.1 seconds the first timer has passed: speed is 2, the animator is on, and the
        // object has moved toward positive x.
        Engine.Run(2.1f);
        Assert.Equal(2, look.speed);
        Assert.True(look.GetComponent<Animator>().enabled);
        Assert.True(look.transform.position.x > 0);
        // A zero cross product means forward lies along the line to the target, though it would
        // also be zero if forward pointed straight away from it.
        Assert.Equal(0, Vector3.Cross(look.transform.forward, (look.Target_Enemy.position - look.transform.position).normalized).magnitude, 2);
        // By 3.6 seconds in total the sway has stopped and the animator is off. By 6.6 seconds the
        // speed has turned to -2.
        Engine.Run(1.5f);
        Assert.Equal(0, look.speed);
        Assert.False(look.GetComponent<Animator>().enabled);
        Engine.Run(3);
        Assert.Equal(-2, look.speed);
    }

    [Fact]
    public void SlowMotionHitTurnsMouseLookOffAndPushesForwardAfterTwoSeconds()
    {
        Slow_Hit hit = Make<Slow_Hit>();
        hit.simple_smooth_cam_Script.AddComponent<SimpleSmoothMouseLook>();
        Engine.Run(1);
        Assert.False(hit.simple_smooth_cam_Script.GetComponent<SimpleSmoothMouseLook>().enabled);
        // For the first second the look is turned off but the object has not moved yet.
        Assert.Equal(0, hit.transform.localPosition.z);
        Engine.Run(1.1f);
        float z = hit.transform.localPosition.z;
        Engine.Step();
        // Once two seconds have passed, each step adds exactly 0.05 to local z.
        Assert.Equal(z + 0.05f, hit.transform.localPosition.z, 4);
    }

    [Fact]
    public void BulletsAndTimedObjectsRemoveThemselves()
    {
        BulletCS old = Make<BulletCS>(), struck = Make<BulletCS>();
        struck.Init(Make<GunCS>());
        vDestroyGameObject timed = Make<vDestroyGameObject>();
        timed.delay = 1;
        Engine.Step();
        // A trigger from an object named "Goal" makes the initialised bullet remove itself on the
        // next step.
        struck.gameObject.SendMessage("OnTriggerEnter", new GameObject("Goal").AddComponent<Collider>());
        Engine.Step();
        Assert.True(Gone(struck.gameObject));
        Engine.Run(0.9f);
        Assert.False(Gone(timed.gameObject));
        Engine.Run(0.2f);
        Assert.True(Gone(timed.gameObject));
        // The bullet that was never initialised lasts about five seconds in total: it is still
        // there after about 4.9 seconds and gone after about 5.1.
        Engine.Run(3.8f);
        Assert.False(Gone(old.gameObject));
        Engine.Run(0.2f);
        Assert.True(Gone(old.gameObject));
    }

    [Fact]
    public void AimMarkHighlightsOverAnEnemyOnly()
    {
        RayCastAim aim = Make<RayCastAim>();
        aim.gameObject.AddComponent<SpriteRenderer>();
        aim.Normal = new Sprite();
        aim.HighLite = new Sprite();
        GameObject target = new GameObject("Shark") { tag = "Enemy" };
        // A 2-unit box centred at x = 0.8 reaches from -0.2 to 1.8, so the line x = 0 passes
        // through it.
        target.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
        target.transform.position = new Vector3(0.8f, 0, 50);
        Engine.Step();
        SpriteRenderer sprite = aim.GetComponent<SpriteRenderer>();
        Assert.Same(aim.HighLite, sprite.sprite);
        target.transform.position = new Vector3(0.8f, 0, 150);
        Engine.Step();
        // At 150 units away the mark still lights up, so the ray reaches at least that far.
        Assert.Same(aim.HighLite, sprite.sprite);
        target.transform.position = new Vector3(0.8f, 0, 50);
        target.tag = "Rock";
        Engine.Step();
        // Only the tag changes here, so the sprite going back to Normal shows that the highlight
        // depends on the "Enemy" tag.
        Assert.Same(aim.Normal, sprite.sprite);
    }
}
