// Plays Unity's part for the scripts of src/ on the stand-in: builds the "Alice" stage, then runs
// it on steps read from stdin, one a line: seconds, then the KeyCode names to hold that long.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Tags whose live objects are counted on each printed line; a template made by Engine.Prefab
    /// is never in the count.
    /// </summary>
    static readonly string[] tags = { "Alice", "ABC", "DEF", "Enemy" };

    static void Main()
    {
        // Engine.Load looks up these builders by name, so the scenes named in
        // SceneManager.LoadScene calls must be registered here first.
        Engine.scenes["Alice"] = Stage;
        // Each end scene holds a single live object with a RestartManager and nothing else. The
        // RestartManager test shows Space on it loading "Alice" again, so a run can go past either
        // end.
        Engine.scenes["GameOver"] = Engine.scenes["GameClear"] = () => new GameObject("Restart").AddComponent<RestartManager>();
        // The stage is built before any input is read, so the first step already runs on it.
        Engine.Load("Alice");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // RemoveEmptyEntries lets words be split by several spaces; a blank line gives no
            // words and is skipped below.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // Enum.Parse throws on a name that is not a KeyCode, which ends the run. Keys from the
            // previous step that are named again stay held but are not new presses.
            Input.Hold(words.Skip(1).Select(Enum.Parse<KeyCode>).ToArray());
            // Frames are rounded to the nearest whole count: "0.5" gives 0.5 * 60 + 0.5 = 30.5, so
            // 30 frames, and "1.01" gives 61. A step of "0" runs no frame but still prints a line.
            // It also replaces the held set, so a key named again in the next step is no longer a
            // fresh press for GetKeyDown.
            for (int i = 0; i < (int)(float.Parse(words[0], CultureInfo.InvariantCulture) * 60 + 0.5f); i++) Engine.Frame(1 / 60f);
            // This is null once Alice2 has been removed, or after a scene load whose builder makes
            // no Alice2, as in the end scenes.
            var alice = GameObject.Find("Alice2");
            Console.WriteLine($"[{Time.time:F2} s] scene {Engine.scene}, Alice2 {(alice == null ? "gone" : alice.transform.position.ToString())}, "
                + string.Join(", ", tags.Select(tag => $"{tag} {GameObject.FindGameObjectsWithTag(tag).Length}")));
        }
    }

    // Art stays blank: an object is a place, a tag and a collider.
    static GameObject Body(GameObject obj, float radius, float x = 0, float y = 0)
    {
        // Engine.Touch reports two bodies as meeting when the distance between them is less than
        // the sum of these radii.
        obj.AddComponent<CircleCollider2D>().radius = radius;
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    static GameObject Enemy(string name)
    {
        // Enemies are templates tagged Enemy with radius 0.5. They stay out of the scene until
        // some script instantiates them.
        return Body(Engine.Prefab(name, "Enemy"), 0.5f);
    }

    static T Shot<T>() where T : Component, new()
    {
        // An enemy shot template is tagged DEF with radius 0.1. The script T is returned so that
        // its fields can be set on the template and carried to every copy.
        return Body(Engine.Prefab("Bullet", "DEF"), 0.1f).AddComponent<T>();
    }

    // A zakotama1 bullet that expires as T says.
    static GameObject Bullet<T>() where T : Component, new()
    {
        // zakotama1 is added first, so GetComponent finds it ahead of T on each copy.
        var bullet = Shot<zakotama1>().gameObject;
        bullet.AddComponent<T>();
        return bullet;
    }

    // The "Alice" stage. HP are set as in the Inspector, lower than the scripts' defaults, so
    // that one short run reaches both the clear and the game over.
    static void Stage()
    {
        // The player's shot is tagged ABC, where enemy shots are tagged DEF.
        var aliceBullet = Body(Engine.Prefab("AliceBullet", "ABC"), 0.1f);
        aliceBullet.AddComponent<tama1>();
        // Alice2 is the only body that is live from the start. The other bodies here are
        // templates, apart from the boss at the end.
        var alice = Body(new GameObject("Alice2", "Alice"), 0.2f, 0, -3);
        alice.AddComponent<idou>();
        alice.AddComponent<hassya>().AliceBullet = aliceBullet;
        alice.AddComponent<Damage>().HP = 30;

        var bullet1 = Bullet<kesu1>();
        // Instantiate copies field values, so a rotateSpeed set on a template holds for every
        // bullet made from it.
        bullet1.AddComponent<tuibi1>().rotateSpeed = 90;
        var zako1 = Enemy("Zako1");
        zako1.AddComponent<EnemyGoesDown01>();
        zako1.AddComponent<umidasu1>().zakodama1 = bullet1;
        zako1.AddComponent<EnemyThatDisappearsByAttack01>();
        zako1.AddComponent<EnemyThatDisappearsOverTime01>();

        var bullet2 = Bullet<kesu2>();
        bullet2.AddComponent<tuibi2>().rotateSpeed = 30;
        var zako2 = Enemy("Zako2");
        zako2.AddComponent<EnemyGoesDown02>();
        zako2.AddComponent<umidasu2>().zakodama2 = bullet2;
        zako2.AddComponent<EnemyThatDisappearsByAttack02>();
        zako2.AddComponent<EnemyThatDisappearsOverTime02>();

        var bullet3 = Bullet<kesu3>();
        bullet3.AddComponent<tuibi3>().rotateSpeed = 45;
        // The shooter templates get no collider, so Touch never looks at them or their copies.
        var shooter3 = Engine.Prefab("Shooter3");
        shooter3.AddComponent<umidasu3>().zakodama3 = bullet3;
        var zako3 = Enemy("Zako3");
        zako3.AddComponent<EnemyGoesDown03>();
        zako3.AddComponent<fuyasuyo3>().houdai3 = shooter3;
        zako3.AddComponent<EnemyThatDisappearsByAttack03>();
        zako3.AddComponent<EnemyThatDisappearsOverTime03>();

        var bullet4 = Bullet<kesu4>();
        bullet4.AddComponent<tuibi4>().rotateSpeed = 45;
        var shooter4 = Engine.Prefab("Shooter4");
        shooter4.AddComponent<umidasu4>().bulletPrefab = bullet4;
        var zako4 = Enemy("Zako4");
        zako4.AddComponent<EnemyGoesDown04>();
        zako4.AddComponent<fuyasuyo4>().houdai4 = shooter4;
        zako4.AddComponent<EnemyThatDisappearsByAttack04>();
        zako4.AddComponent<EnemyThatDisappearsOverTime04>();

        var luncher = Engine.Prefab("Luncher");
        luncher.AddComponent<Luncher>().prefab = Shot<Bullet1>().gameObject;
        var luncher2 = Engine.Prefab("Luncher2");
        luncher2.AddComponent<Luncher2>().prefab = Shot<Bullet2>().gameObject;
        var luncher3 = Engine.Prefab("Luncher3");
        luncher3.AddComponent<Lancher3>().prefab = Bullet<kesu5>();
        var boss1 = Enemy("Boss1");
        boss1.AddComponent<BossThatDisappearsByAttack>().HP = 5;
        var generator = boss1.AddComponent<Generator>();
        generator.Luncher = luncher;
        generator.Luncher2 = luncher2;
        generator.Luncher3 = luncher3;
        boss1.AddComponent<ExampleDanmaku02>().bulletPrefab = Shot<ExampleBullet01>().gameObject;

        // One template serves both roteter and ExampleDanmaku01, so moveSpeed 2 holds for the
        // bullets of both.
        var round = Shot<ExampleBullet01>();
        round.moveSpeed = 2;
        var danmaku = Engine.Prefab("Danmaku");
        danmaku.AddComponent<ExampleDanmaku01>().bulletPrefab = round.gameObject;
        danmaku.AddComponent<kesu2>();
        // The second boss starts live at y 20, well clear of Alice2 at y -3 and of the shots. The
        // stage's BossAppears gets this object.
        var boss = Body(new GameObject("Boss", "Enemy"), 0.5f, 0, 20);
        boss.AddComponent<BossThatDisappearsByAttack>().HP = 5;
        boss.AddComponent<roteter>().subBulletPrefab = round.gameObject;
        boss.AddComponent<fuyasu2>().houdai2 = danmaku;

        // The stage object has no collider, so its scripts run each frame but are never touched.
        var stage = new GameObject("Stage");
        var zakoTekiGenerator = stage.AddComponent<ZakoTekiGenerator>();
        zakoTekiGenerator.Zako1 = zako1;
        zakoTekiGenerator.Zako2 = zako2;
        zakoTekiGenerator.Zako3 = zako3;
        zakoTekiGenerator.Zako4 = zako4;
        zakoTekiGenerator.Boss1 = boss1;
        stage.AddComponent<Clear>();
        stage.AddComponent<BossAppears>().Boss = boss;
    }
}
