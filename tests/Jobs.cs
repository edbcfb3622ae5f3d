// One test a job of ../shared/jobs.md: the scripts of src/ placed on objects and run frame by
// frame on the stand-in, as Unity would run them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with no keys held and an empty
    /// "Test" scene. Engine.Load does not reset the clock, so Time.time carries over from earlier
    /// tests.
    /// </summary>
    public Jobs()
    {
        Input.Hold();
        Engine.Load("Test");
    }

    // Runs so many seconds of frames at 60 a second; returns the objects of that tag that came.
    static List<GameObject> Run(float seconds, string tag = "DEF")
    {
        // Objects already present before the run are remembered, so that only newcomers are
        // returned.
        var seen = GameObject.FindGameObjectsWithTag(tag).ToList();
        int old = seen.Count;
        for (int i = 0; i < (int)(seconds * 60 + 0.5f); i++)
        {
            Engine.Frame(1 / 60f);
            // The list is checked after every frame, so an object that appears and is removed
            // during the run is still counted.
            seen.AddRange(GameObject.FindGameObjectsWithTag(tag).Except(seen));
        }
        return seen.Skip(old).ToList();
    }

    static GameObject Body(string name, string tag, float x = 0, float y = 0)
    {
        var body = new GameObject(name, tag);
        body.transform.position = new Vector3(x, y, 0);
        // The collider keeps its default radius of 0.5.
        body.AddComponent<CircleCollider2D>();
        return body;
    }

    static T Live<T>(string name = "Thing", string tag = "Untagged", float x = 0, float y = 0) where T : Component, new()
    {
        return Body(name, tag, x, y).AddComponent<T>();
    }

    static GameObject Prefab<T>(string tag = "DEF") where T : Component, new()
    {
        // A template gets no collider unless the test adds one, so its copies touch nothing.
        var prefab = Engine.Prefab("Shot", tag);
        prefab.AddComponent<T>();
        return prefab;
    }

    // So many triggers of that tag, one a frame, each by a new object on the target.
    static void Hit(GameObject target, string tag, int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            // The shot is placed on the target's centre, so the next frame's Touch sees a new
            // overlap and calls OnTriggerEnter2D on both.
            var shot = Body("Shot", tag, target.transform.position.x, target.transform.position.y);
            Engine.Frame(1 / 60f);
            // The shot is then moved 100 units away, so it cannot meet the target again.
            shot.transform.position = new Vector3(100, 100, 0);
        }
    }

    static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    static void At(Transform transform, float x, float y)
    {
        // A tolerance of 0.15 allows for rounding to whole frames and for small float drift.
        Assert.Equal(x, transform.position.x, 0.15);
        Assert.Equal(y, transform.position.y, 0.15);
    }

    static void Turned(GameObject obj, double degrees)
    {
        // IEEERemainder maps the difference into -180..180, so 359.95 against 0 still passes.
        Assert.Equal(0, System.Math.IEEERemainder(obj.transform.eulerAngles.z - degrees, 360), 0.1);
    }

    static void Ring(List<GameObject> shots, int count, float step)
    {
        Assert.Equal(count, shots.Count);
        // Angles can run past 360, for example 21 shots 20° apart reach 400; Turned folds these
        // back.
        for (int i = 0; i < count; i++) Turned(shots[i], shots[0].transform.eulerAngles.z + i * step);
    }

    [Fact]
    public void Idou_moves_along_its_own_axes_faster_with_shift()
    {
        var alice = Live<idou>("Alice2", "Alice").transform;
        // At speed 1 a second, one second of RightArrow moves from (0, 0) to (1, 0). In the next
        // step, W with shift adds 5 in y.
        Input.Hold(KeyCode.RightArrow);
        Run(1);
        At(alice, 1, 0);
        Input.Hold(KeyCode.W, KeyCode.LeftShift);
        Run(1);
        At(alice, 1, 5);
        // After a 90° turn, up is (-1, 0) and right is (0, 1). UpArrow then moves to (0, 5), S and
        // A together move to (1, 4), and Down with D and Left cancelling the sideways part moves
        // to (2, 4).
        alice.Rotate(0, 0, 90);
        Input.Hold(KeyCode.UpArrow);
        Run(1);
        At(alice, 0, 5);
        Input.Hold(KeyCode.S, KeyCode.A);
        Run(1);
        At(alice, 1, 4);
        Input.Hold(KeyCode.DownArrow, KeyCode.D, KeyCode.LeftArrow);
        Run(1);
        At(alice, 2, 4);
    }

    [Fact]
    public void Hassya_fires_one_tama1_a_press_that_goes_on_an_enemy_or_after_5_s()
    {
        var alice = Live<hassya>("Alice2", "Alice");
        // The turn of 90° makes up point at -x, so the shot flies to (-6, 0) in one second.
        alice.AliceBullet = Prefab<tama1>("ABC");
        alice.AliceBullet.AddComponent<CircleCollider2D>();
        alice.transform.Rotate(0, 0, 90);
        Input.Hold(KeyCode.Space);
        // Space is held for 60 frames, yet only the first frame counts as a press, so exactly one
        // shot comes.
        At(Assert.Single(Run(1, "ABC")).transform, -6, 0);
        Run(3.9f);
        Assert.Equal(1, Count("ABC"));
        Run(0.2f);
        Assert.Equal(0, Count("ABC"));
        Body("Zako", "Enemy", -3, 0);
        // Releasing Space for 0.1 s makes the next Hold a fresh press.
        Input.Hold();
        Run(0.1f);
        Input.Hold(KeyCode.Space);
        Assert.Single(Run(1, "ABC"));
        // The shot from x 0 must already be gone within the second, so it ended on the enemy body
        // at x -3 rather than by time.
        Assert.Equal(0, Count("ABC"));
    }

    [Fact]
    public void Damage_loses_hp_to_def_and_the_last_hit_loads_game_over()
    {
        var alice = Live<Damage>("Alice2", "Alice");
        alice.HP = 2;
        Hit(alice.gameObject, "ABC");
        Assert.Equal(2, alice.HP);
        // A DEF hit costs 1 HP and the DEF shot itself is removed, while an ABC hit does nothing.
        Hit(alice.gameObject, "DEF");
        Assert.Equal(1, alice.HP);
        Assert.Equal(0, Count("DEF"));
        Assert.Equal("Test", Engine.scene);
        // HP goes from 1 to 0 here. LoadScene acts at the end of that same frame, so the scene is
        // already "GameOver".
        Hit(alice.gameObject, "DEF");
        Assert.Equal("GameOver", Engine.scene);
    }

    static void Falls(GameObject enemy, string name, int hp)
    {
        // The DEF hit first shows that enemy shots do not hurt an enemy. After that, hp - 1 ABC
        // hits must leave it standing and the next one removes it.
        Hit(enemy, "DEF");
        Hit(enemy, "ABC", hp - 1);
        Assert.NotNull(GameObject.Find(name));
        Hit(enemy, "ABC");
        Assert.Null(GameObject.Find(name));
    }

    // A part with T under a parent of that name.
    static GameObject Part<T>(string parent, float x) where T : Component, new()
    {
        var part = Live<T>("Part", "Enemy", x);
        // Part and parent share one place, 3 units from each other test body, so the parent's name
        // disappears only when the hit part takes it down.
        part.transform.parent = Body(parent, "Enemy", x).transform;
        return part.gameObject;
    }

    [Fact]
    public void Enemies_fall_to_their_last_abc_hit()
    {
        Falls(Live<EnemyThatDisappearsByAttack01>("Zako01", "Enemy").gameObject, "Zako01", 10);
        Falls(Live<BossThatDisappearsByAttack>("Boss", "Enemy", 3).gameObject, "Boss", 100);
        Falls(Part<EnemyThatDisappearsByAttack02>("Zako02", 6), "Zako02", 10);
        Falls(Part<EnemyThatDisappearsByAttack03>("Zako03", 9), "Zako03", 10);
        Falls(Part<EnemyThatDisappearsByAttack04>("Zako04", 12), "Zako04", 10);
    }

    [Fact]
    public void Enemy_bullets_fly_curve_and_vanish()
    {
        var zako = Live<zakotama1>("Zako", "DEF");
        zako.rotateSpeed = 90;
        var bullet1 = Live<Bullet1>();
        var bullet2 = Live<Bullet2>();
        var example = Live<ExampleBullet01>();
        bullet1.moveSpeed = bullet2.moveSpeed = example.moveSpeed = 2;
        bullet1.rotateSpeed = bullet2.rotateSpeed = example.rotateSpeed = 90;
        Run(1);
        Turned(zako.gameObject, 90);
        // A quarter turn at 90° a second and speed 2 traces a quarter circle of radius 2 / (π/2) ≈
        // 1.27. The three set to speed 2 end at (1.27, 1.27), and the zakotama1 ends at (1.27,
        // -1.27).
        At(zako.transform, 1.27f, -1.27f);
        foreach (var bullet in new Component[] { bullet1, bullet2, example }) At(bullet.transform, 1.27f, 1.27f);
        // This Alice2 is tagged Alice, not Untagged, so the Untagged counts below cover only the
        // three bullets.
        Body("Alice2", "Alice", zako.transform.position.x, zako.transform.position.y);
        Run(1.9f);
        Assert.Equal(0, Count("DEF"));
        // At about 2.9 s the three bullets remain; by about 3.1 s they are gone.
        Assert.Equal(3, Count("Untagged"));
        Run(0.2f);
        Assert.Equal(0, Count("Untagged"));
    }

    [Fact]
    public void Tuibi_turn_toward_alice2_at_most_rotateSpeed()
    {
        Body("Alice2", "Alice", 5, 0);
        Live<tuibi1>("Homing1").rotateSpeed = 90;
        Live<tuibi2>("Homing2").rotateSpeed = 90;
        Live<tuibi3>("Homing3").rotateSpeed = 90;
        Live<tuibi4>("Homing4").rotateSpeed = 90;
        // At 90° a second, half a second allows at most 45°.
        Run(0.5f);
        for (int i = 1; i <= 4; i++) Turned(GameObject.Find("Homing" + i), 45);
        // By 1.5 s the rate would allow 135°, but each has stopped at 90° toward Alice2 at (5, 0).
        Run(1);
        for (int i = 1; i <= 4; i++) Turned(GameObject.Find("Homing" + i), 90);
    }

    [Fact]
    public void Luncher_fires_five_rings_of_bullet1_1_s_apart()
    {
        Live<Luncher>().prefab = Prefab<Bullet1>();
        var ring = Run(0.5f);
        // A ring is 21 shots 20° apart, which makes 400°, so the last shot overlaps the first.
        Ring(ring, 21, 20);
        Assert.Equal(6, ring[0].GetComponent<Bullet1>().moveSpeed);
        // 84 = 4 × 21, which means four more rings a second apart, five in all.
        Assert.Equal(84, Run(5).Count);
    }

    [Fact]
    public void Luncher2_fires_five_rings_of_bullet2_2_s_apart()
    {
        Live<Luncher2>().prefab = Prefab<Bullet2>();
        var ring = Run(1.5f);
        Ring(ring, 21, 20);
        Assert.Equal(10, ring[0].GetComponent<Bullet2>().moveSpeed);
        // The 9 s window holds the four later rings, which come 2 s apart.
        Assert.Equal(84, Run(9).Count);
    }

    [Fact]
    public void Lancher3_fires_crossing_rings_of_zakotama1()
    {
        Live<Lancher3>().prefab = Prefab<zakotama1>();
        var first = Run(0.25f);
        // Each ring is 21 shots 18° apart; the two rings differ in the sign of their turn.
        Ring(first, 21, 18);
        var second = Run(0.5f);
        Ring(second, 21, 18);
        Assert.Equal(4, first[0].GetComponent<zakotama1>().moveSpeed);
        Assert.Equal(50, first[0].GetComponent<zakotama1>().rotateSpeed);
        Assert.Equal(-50, second[0].GetComponent<zakotama1>().rotateSpeed);
        // 8 × 21 more shots in 12 s, which makes ten rings in all.
        Assert.Equal(8 * 21, Run(12).Count);
    }

    [Fact]
    public void ExampleDanmaku01_fires_a_ring_and_02_a_spiral()
    {
        Live<ExampleDanmaku01>().bulletPrefab = Prefab<ExampleBullet01>();
        // A run of 0.05 s is 3 frames; the whole ring comes within them.
        var ring = Run(0.05f);
        Ring(ring, 11, 36);
        Assert.Equal(3, ring[0].GetComponent<ExampleBullet01>().moveSpeed);
        // The "Spiral" tag keeps these shots apart from the DEF shots of the ring above.
        Live<ExampleDanmaku02>().bulletPrefab = Prefab<ExampleBullet01>("Spiral");
        var spiral = new List<GameObject>();
        // Frames are run one at a time so that shots are listed in the order fired. Each shot must
        // be turned 10° further than the one before.
        for (int frame = 1; frame <= 18 * 60; frame++)
        {
            foreach (var shot in Run(1 / 60f, "Spiral"))
            {
                Turned(shot, 10 * spiral.Count);
                spiral.Add(shot);
            }
            if (frame == 60) Assert.InRange(spiral.Count, 9, 10);
        }
        // 145 shots over 18 s; by the end of the first second there must be 9 or 10.
        Assert.Equal(145, spiral.Count);
        Assert.Equal(3, spiral[0].GetComponent<ExampleBullet01>().moveSpeed);
        Assert.Equal(-45, spiral[0].GetComponent<ExampleBullet01>().rotateSpeed);
    }

    [Fact]
    public void Umidasu2_fires_crossing_rings_every_3_5_s()
    {
        Live<umidasu2>().zakodama2 = Prefab<zakotama1>();
        var first = Run(0.25f);
        // Each ring is 10 shots 36° apart.
        Ring(first, 10, 36);
        var second = Run(0.5f);
        Ring(second, 10, 36);
        Assert.Equal(30, first[0].GetComponent<zakotama1>().rotateSpeed);
        Assert.Equal(-30, second[0].GetComponent<zakotama1>().rotateSpeed);
        // Nothing comes between about 0.75 s and 3.25 s. The pair of rings recurs by 4.25 s, 3.5 s
        // after the first.
        Assert.Empty(Run(2.5f));
        Assert.Equal(20, Run(1).Count);
    }

    [Fact]
    public void Umidasu3_and_umidasu4_fire_and_go()
    {
        Live<umidasu3>("Shooter3").zakodama3 = Prefab<zakotama1>("Three");
        var shooter4 = Live<umidasu4>("Shooter4");
        shooter4.bulletPrefab = Prefab<zakotama1>("Four");
        shooter4.transform.Rotate(0, 0, 90);
        Run(0.1f);
        // 7 shots 60° apart, which makes 420°.
        Ring(GameObject.FindGameObjectsWithTag("Three").ToList(), 7, 60);
        Assert.Equal(2, Count("Four"));
        Run(4.7f);
        // FindGameObjectsWithTag lists objects in the order they were made, so even indices are
        // the first shot of each pair.
        var four = GameObject.FindGameObjectsWithTag("Four");
        Assert.Equal(4, four.Length);
        // With the shooter turned 90°, the pairs leave at 90 ± 45.
        for (int i = 0; i < 4; i++) Turned(four[i], i % 2 == 0 ? 135 : 45);
        Assert.NotNull(GameObject.Find("Shooter4"));
        Run(0.3f);
        // Shooter4 is removed between 4.8 s and 5.1 s; Shooter3 lasts until some time between 5.1
        // s and 6.1 s.
        Assert.Null(GameObject.Find("Shooter4"));
        Assert.NotNull(GameObject.Find("Shooter3"));
        Run(1);
        Assert.Null(GameObject.Find("Shooter3"));
    }

    [Fact]
    public void Roteter_spins_and_fires_bursts_of_four()
    {
        var roteter = Live<roteter>();
        roteter.subBulletPrefab = Prefab<zakotama1>();
        var shots = Run(0.25f);
        // 180°, taken modulo 360, after 15 frames.
        Turned(roteter.gameObject, 180);
        shots.AddRange(Run(12.25f));
        Assert.InRange(shots.Count, 12, 28);
        // i - i % 4 is the first shot of its burst of four. The others in the burst follow at 90°
        // steps.
        for (int i = 0; i < shots.Count; i++) Turned(shots[i], shots[i - i % 4].transform.eulerAngles.z + 90 * (i % 4));
    }

    [Fact]
    public void Spawners_keep_their_pace()
    {
        Live<umidasu1>().zakodama1 = Prefab<zakotama1>("One");
        // Templates with only a collider make inert copies that stay put, so their counts only
        // grow.
        Live<fuyasu2>().houdai2 = Prefab<CircleCollider2D>("Two");
        Live<fuyasuyo3>().houdai3 = Prefab<CircleCollider2D>("Three");
        Live<fuyasuyo4>().houdai4 = Prefab<CircleCollider2D>("Four");
        Assert.Equal(3, Run(0.6f, "One").Count);
        Assert.Empty(Run(2.1f, "One"));
        Assert.Equal(3, Run(0.6f, "One").Count);
        Assert.Equal((2, 5, 1), (Count("Two"), Count("Three"), Count("Four")));
        Run(7);
        // At 10.3 s against 3.3 s: 2 more Two, 10 more Three and 2 more Four.
        Assert.Equal((4, 15, 3), (Count("Two"), Count("Three"), Count("Four")));
    }

    [Fact]
    public void Generator_places_the_three_launchers_10_s_apart()
    {
        var generator = Live<Generator>();
        generator.Luncher = Prefab<CircleCollider2D>("One");
        generator.Luncher2 = Prefab<CircleCollider2D>("Two");
        generator.Luncher3 = Prefab<CircleCollider2D>("Three");
        Run(0.5f);
        // Copies of the collider-only templates stay, so each count is a running total.
        Assert.Equal((1, 0, 0), (Count("One"), Count("Two"), Count("Three")));
        Run(10);
        Assert.Equal((1, 1, 0), (Count("One"), Count("Two"), Count("Three")));
        Run(10);
        Assert.Equal((1, 1, 1), (Count("One"), Count("Two"), Count("Three")));
        Run(10);
        // The first launcher comes again at about 30.5 s.
        Assert.Equal((2, 1, 1), (Count("One"), Count("Two"), Count("Three")));
    }

    [Fact]
    public void Enemies_come_down()
    {
        var first = Live<EnemyGoesDown01>(y: 3).transform;
        var second = Live<EnemyGoesDown02>().transform;
        var third = Live<EnemyGoesDown03>().transform;
        var fourth = Live<EnemyGoesDown04>().transform;
        Run(1);
        At(first, 0, 1.95f);
        // The other three are checked to 0.001, tighter than At's 0.15.
        Assert.Equal(-0.18, second.position.y, 0.001);
        Assert.Equal(-0.012, third.position.y, 0.001);
        Assert.Equal(-0.36, fourth.position.y, 0.001);
    }

    [Fact]
    public void Things_expire_on_time()
    {
        Live<EnemyThatDisappearsOverTime01>("Over1");
        Live<EnemyThatDisappearsOverTime02>("Over2");
        Live<EnemyThatDisappearsOverTime03>("Over3");
        Live<EnemyThatDisappearsOverTime04>("Over4");
        Live<kesu1>("kesu1");
        Live<kesu2>("kesu2");
        Live<kesu3>("kesu3");
        Live<kesu4>("kesu4");
        Live<kesu5>("kesu5");
        var lives = new Dictionary<string, float>
        {
            ["Over1"] = 10, ["Over2"] = 20, ["Over3"] = 9.85f, ["Over4"] = 20,
            ["kesu1"] = 5, ["kesu2"] = 3, ["kesu3"] = 5, ["kesu4"] = 8, ["kesu5"] = 3,
        };
        // Time.time carries over from earlier tests, so lifetimes are measured from this start.
        var start = Time.time;
        var gone = new Dictionary<string, float>();
        while (Time.time - start < 20.5f)
        {
            Engine.Frame(1 / 60f);
            foreach (var name in lives.Keys.Where(n => !gone.ContainsKey(n) && GameObject.Find(n) == null)) gone[name] = Time.time - start;
        }
        // A tolerance of 0.05 s is 3 frames.
        foreach (var (name, seconds) in lives) Assert.Equal(seconds, gone[name], 0.05);
    }

    [Fact]
    public void ZakoTekiGenerator_runs_the_stage_timeline()
    {
        var stage = Live<ZakoTekiGenerator>();
        stage.Zako1 = Engine.Prefab("Zako1", "Enemy");
        stage.Zako2 = Engine.Prefab("Zako2", "Enemy");
        stage.Zako3 = Engine.Prefab("Zako3", "Enemy");
        stage.Zako4 = Engine.Prefab("Zako4", "Enemy");
        stage.Boss1 = Engine.Prefab("Boss1", "Enemy");
        // Each entry gives the time, the clone's name, x and y. Exactly one new Enemy must appear
        // in each window, so the 4 s entry must be Zako4 alone at (0, 6).
        var timeline = new[] { (1f, "Zako1", -3, 5), (4f, "Zako4", 0, 6), (6f, "Zako1", 3, 5), (9.5f, "Zako2", -4, 5), (10.5f, "Zako3", 4, 5), (15.5f, "Boss1", 0, 5) };
        float now = 0;
        foreach (var (at, name, x, y) in timeline)
        {
            // The templates carry no script, so each copy stays where it was placed and its
            // position can be checked.
            var zako = Assert.Single(Run(at - now, "Enemy"));
            Assert.Equal(name + "(Clone)", zako.name);
            At(zako.transform, x, y);
            now = at;
        }
    }

    [Fact]
    public void BossAppears_holds_the_boss_after_10_s()
    {
        var boss = Body("Boss", "Enemy", 0, 20);
        Live<BossAppears>().Boss = boss;
        Run(9.9f);
        At(boss.transform, 0, 20);
        Run(0.2f);
        At(boss.transform, 0, 3);
        // The boss is put back within one frame, so BossAppears holds it there every frame after
        // 10 s.
        boss.transform.position = new Vector3(5, 5, 0);
        Run(1 / 60f);
        At(boss.transform, 0, 3);
    }

    [Fact]
    public void Clear_counts_enemies_and_loads_game_clear_when_none_is_left()
    {
        Live<Clear>();
        var enemy = Body("Zako", "Enemy");
        // Console output is captured, because the count is printed through Console.
        var console = System.Console.Out;
        var log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        Run(0.05f);
        System.Console.SetOut(console);
        // Three frames with one enemy give three lines reading 1.
        Assert.Equal("1\n1\n1\n", log.ToString().Replace("\r", ""));
        Assert.Equal("Test", Engine.scene);
        Object.Destroy(enemy);
        Run(0.05f);
        Assert.Equal("GameClear", Engine.scene);

        Engine.Load("Test");
        var stage = Live<ZakoTekiGenerator>();
        stage.Zako1 = stage.Zako2 = stage.Zako3 = stage.Zako4 = stage.Boss1 = Engine.Prefab("Zako", "Enemy");
        stage.gameObject.AddComponent<Clear>();
        // The per-frame counts go to TextWriter.Null.
        System.Console.SetOut(System.IO.TextWriter.Null);
        // The windows end at 3, 6, 9, 12, 15 and 18 s. Nothing spawns between 12 s and 15 s, so at
        // 15 s no enemy is alive, yet the scene must still be "Test". GameClear comes only after
        // the boss, which appears at 15.5 s, is removed.
        for (int i = 0; i < 6; i++)
        {
            Assert.Equal("Test", Engine.scene);
            Run(3);
            foreach (var zako in GameObject.FindGameObjectsWithTag("Enemy")) Object.Destroy(zako);
        }
        Run(0.05f);
        System.Console.SetOut(console);
        Assert.Equal("GameClear", Engine.scene);
    }

    [Fact]
    public void RestartManager_loads_alice_on_space()
    {
        // A builder for "Alice" is registered here so that the load produces a checkable Alice2.
        Engine.scenes["Alice"] = () => new GameObject("Alice2", "Alice");
        Live<RestartManager>();
        Run(0.5f);
        Assert.Equal("Test", Engine.scene);
        Input.Hold(KeyCode.Space);
        // One frame holding Space is enough: the load happens at the end of that frame.
        Run(1 / 60f);
        Assert.Equal("Alice", Engine.scene);
        Assert.NotNull(GameObject.Find("Alice2"));
    }
}
