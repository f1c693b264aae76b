// Builds what the Unity editor would have saved: the splash scene, Scene1 and the prefabs they hand to
// the scripts (shared/SCENE.md). Sprites and clips are blank placeholders named after their field.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Builders registered here run inside Host.LoadScene, after the old scene is cleared and
    /// before every Awake, so each object made here is live and gets its Awake unless it is kept as
    /// a prefab.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Program loads this name first, and it must match the key Register gives BuildSplash.
        /// </summary>
        public const string Splash = "Splash";

        /// <summary>
        /// Each name becomes an Image child of Canvas; GameObject.Find compares names with ==, so
        /// "KANGUANGGAO" and "kanguanggao" are two separate objects.
        /// </summary>
        static readonly string[] menuImages =
        {
            "BUKAN", "CHONGZHI", "DAOLUKAIQIANNIU", "GUANBIWUQI", "GUANGGAOSHIBAI", "GUANGUANGGAOTISHI", "HUODETISHI",
            "JINBIDANG", "JINBITISHI", "KANGUANGGAO", "kanguanggao", "LIBAO2", "MOBIAO1", "MOBIAO2", "MOBIAO3", "MOBIAO4",
            "MOSHI", "MOSHINEI", "QUERENKAN", "SHENGJI", "SHEZHIGUANBI", "SHEZHIJIEMIAN", "SHOUXIAANNIU", "SHUOMINGGUANBI",
            "SHUOMINGJIEMIAN", "TISHENG1", "TISHENG2", "WUQINEI", "ZHANSHI",
        };
        static readonly string[] menuTexts =
        {
            "Chongzhitishi", "DENGJI", "FEN", "FEN 1", "GoldText", "GONGJI", "GONGSU", "GUANGGAOWENBEN", "JINBI", "JINBIBUZU",
            "SHUXING", "ZHANSHIT",
        };
        static readonly string[] cosmeticsImages =
        {
            "WAIGUANLIEBIAO", "JUESEWAIGUANANNIU", "GUAIWUWAIGUAN", "BEIJINGWAIGUAN", "BGMWAIGUAN", "WGXZ",
        };
        /// <summary>
        /// Ui&lt;T&gt; disables the component of any element whose name is listed here; the object
        /// itself stays live and findable, and Show skips it.
        /// </summary>
        static readonly HashSet<string> hiddenAtLoad = new HashSet<string>
        {
            "SHEZHIJIEMIAN", "DAOLUKAIQIANNIU", "SHEZHIGUANBI", "SHUOMINGJIEMIAN", "SHUOMINGGUANBI", "WUQINEI", "LIBAO2",
            "WAIGUANLIEBIAO", "KANGUANGGAO", "GUANGGAOWENBEN", "QUERENKAN", "JINBIDANG", "JINBITISHI", "JINBIBUZU",
            "kanguanggao", "BUKAN", "HUODETISHI", "SHOUXIAANNIU", "ZHANSHI", "ZHANSHIT", "GUANGGAOSHIBAI",
            "GUANGUANGGAOTISHI", "WEIYONGYOU", "Die", "FENSHU", "ZENGJIAJINBI", "FANHUI", "CHONGLAI",
        };
        /// <summary>The words the code writes for these labels at the start of a save, or that their names say.</summary>
        static readonly Dictionary<string, string> labelWords = new Dictionary<string, string>
        {
            ["DENGJI"] = "当前等级：LV.1", ["GONGJI"] = "攻击：50+(0%提升)", ["GONGSU"] = "攻速：3秒/次+(0%提升)",
            ["WEIYONGYOU"] = "未拥有", ["JINBIBUZU"] = "金币不足",
        };

        /// <summary>
        /// Must run before the first LoadScene, because LoadScene looks the builder up with the
        /// dictionary indexer, which throws on an unregistered name.
        /// </summary>
        public static void Register()
        {
            Host.RegisterScene(Splash, BuildSplash);
            Host.RegisterScene("Scene1", BuildScene1);
        }

        static void BuildSplash()
        {
            var logo = new GameObject("LOGO");
            logo.AddComponent<SpriteRenderer>();
            // Added with AddComponent rather than Script<T>, so none of its inspector fields are
            // filled.
            logo.AddComponent<LOGO>();
        }

        /// <summary>
        /// Script&lt;T&gt; reads refs at the moment it is called, so a prefab must be stored before
        /// any script that needs it. The keys are field names, not object names: the "gold" object
        /// is stored as "Gold" and the player as "pl".
        /// </summary>
        static void BuildScene1()
        {
            var refs = new Dictionary<string, GameObject>();
            refs["boom"] = Prefab("boom", "Untagged");
            var gold = refs["Gold"] = Prefab<GoldManager>("gold", "Untagged", refs);
            // Script<T> fills only Sprite, AudioClip and GameObject fields, so the AudioSource is
            // assigned by hand; Instantiate later points the copied field at the clone's own
            // source.
            gold.GetComponent<GoldManager>().A = gold.AddComponent<AudioSource>();
            refs["Ebullet2"] = Prefab<EnemyBullet>("Ebullet2", "Untagged", refs, 0.3f, 0.3f);
            var beam = refs["Ebullet1"] = Prefab<EnemyB3>("Ebullet1", "Untagged", refs, 0.3f, 0.3f);
            beam.GetComponent<EnemyB3>().A = beam.AddComponent<AudioSource>();
            refs["bullet"] = Prefab<BulletMove>("bullet", "Bullet", refs, 0.2f, 0.4f);
            refs["enemy1"] = Prefab<Enemy1>("enemy1", "Enemy", refs, 0.8f, 0.8f);
            refs["enemy2"] = Prefab<Enemy2>("enemy2", "Enemy", refs, 0.8f, 0.8f);
            refs["enemy3"] = Prefab<Enemy3>("enemy3", "Enemy", refs, 0.8f, 0.8f);
            refs["enemy4"] = Prefab<Enemy4>("enemy4", "Enemy", refs, 0.8f, 0.8f);
            refs["enemy5"] = Prefab<Enemy5>("enemy5", "Enemy", refs, 0.8f, 0.8f);
            refs["enemy6"] = Prefab<Enemy6>("enemy6", "Enemy", refs, 0.8f, 0.8f);
            for (int i = 1; i <= 4; i++) refs["under" + i] = Prefab("under" + i, "Untagged");
            refs["background"] = Prefab<BgMove>("background", "Untagged", refs);

            // Stored only after every prefab has been built, so no prefab script can receive the
            // player from refs.
            var player = refs["pl"] = new GameObject("player") { tag = "Player" };
            player.transform.position = new Vector3(0.5f, 0, 0);
            Script<Player>(player, refs).MoveS = player.AddComponent<AudioSource>();
            Script<Bullet>(player, refs).Shoot = player.AddComponent<AudioSource>();
            player.AddComponent<SpriteRenderer>();
            Box(player, 0.5f, 0.5f);
            var dun = new GameObject("DUN") { tag = "DUN" };
            // DUN keeps a local position of zero and so sits on the player. Both boxes are 0.5
            // wide at one spot, so the first frame's trigger check calls OnTriggerEnter2D on each
            // of them.
            dun.transform.parent = player.transform;
            Script<DUN>(dun, refs);
            dun.AddComponent<SpriteRenderer>();
            Box(dun, 0.5f, 0.5f);

            var camera = new GameObject("Main Camera");
            camera.transform.position = new Vector3(0, 4, -10);
            Script<Canera>(camera, refs);
            Script<ADManager>(camera, refs);

            var canvas = new GameObject("Canvas");
            var ui = Script<UIManager>(canvas, refs);
            ui.AS2 = canvas.AddComponent<AudioSource>();
            ui.GUANQIABGM = canvas.AddComponent<AudioSource>();
            canvas.AddComponent<Canvas>();
            // Program.Visible walks up through the parents, so setting this group's alpha to 0
            // hides every Canvas child in Show.
            canvas.AddComponent<CanvasGroup>();
            foreach (var name in menuImages) Ui<Image>(name, canvas);
            foreach (var name in menuTexts) Ui<Text>(name, canvas);
            // Spaced 100 apart going down, so MODE3 sits at y = -300.
            for (int i = 1; i <= 7; i++) Ui(new GameObject("MODE" + i), canvas).transform.position = new Vector3(0, -100 * i, 0);
            Ui(new GameObject("MODEON"), canvas);
            var cosmetics = Ui(new GameObject("WAIGUANNEI"), canvas);
            cosmetics.AddComponent<CanvasGroup>();
            foreach (var name in cosmeticsImages) Ui<Image>(name, cosmetics);
            for (int i = 1; i <= 9; i++)
            {
                // A 3-by-3 grid: i = 5 gives (200, -200) and i = 7 gives (0, -400).
                Ui<Image>("WAIGUAN" + i, cosmetics).transform.position = new Vector3(200 * ((i - 1) % 3), -200 * ((i - 1) / 3), 0);
                Ui<Text>("WAIGUAN" + i + "T", cosmetics);
            }
            Ui(new GameObject("WAIGUANXUANZHONG"), cosmetics);
            Ui<Text>("WEIYONGYOU", cosmetics).AddComponent<CanvasGroup>();

            // Not under Canvas, so the Canvas group's alpha never hides these.
            var run = new GameObject("RunScreen");
            foreach (var name in new[] { "GoldNumberText", "FENSHU", "ZENGJIAJINBI" }) Ui<Text>(name, run);
            foreach (var name in new[] { "Start", "FANHUIZHUYE", "Die", "FANHUI", "CHONGLAI" }) Ui<Image>(name, run);

            Script<ModeManager>(new GameObject("Mode"), refs);
            Script<UnderManager>(new GameObject("UnderManager"), refs);
            // It has no sprite, so Show prints "none" for it.
            new GameObject("BEIJINGBU").AddComponent<SpriteRenderer>();
        }

        /// <summary>Adds a script with its inspector fields filled: placeholder sprites and clips named after
        /// the field, and the objects of refs whose name is the field's.</summary>
        static T Script<T>(GameObject go, Dictionary<string, GameObject> refs) where T : MonoBehaviour, new()
        {
            var script = go.AddComponent<T>();
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Each field gets its own new placeholder, so two scripts never share one sprite
                // or clip.
                if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite { name = field.Name });
                if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
                // GameObject fields with no matching key are left null, and fields of any other
                // type are left as they are.
                if (field.FieldType == typeof(GameObject) && refs.TryGetValue(field.Name, out var value)) field.SetValue(script, value);
            }
            return script;
        }

        /// <summary>
        /// The constructor makes the object live, and KeepAsPrefab then removes it, so Find never
        /// sees it and it gets no Awake or updates. Only the copies made by Instantiate become
        /// live.
        /// </summary>
        static GameObject Prefab(string name, string tag)
        {
            var go = new GameObject(name) { tag = tag };
            go.AddComponent<SpriteRenderer>();
            return Host.KeepAsPrefab(go);
        }

        static GameObject Prefab<T>(string name, string tag, Dictionary<string, GameObject> refs, float width = 0, float height = 0)
            where T : MonoBehaviour, new()
        {
            var go = Prefab(name, tag);
            Script<T>(go, refs);
            // A width of 0 adds no collider, and trigger checks skip any object without a
            // BoxCollider2D.
            if (width > 0) Box(go, width, height);
            return go;
        }

        /// <summary>
        /// Only x and y count in the overlap test: a 0.8-wide enemy and a 0.2-wide bullet at scale
        /// 1 touch when their centres are less than 0.5 apart in x.
        /// </summary>
        static void Box(GameObject go, float width, float height) => go.AddComponent<BoxCollider2D>().size = new Vector3(width, height, 0);

        static GameObject Ui(GameObject go, GameObject parent)
        {
            // The parent is set before any position is assigned, so later positions are given in
            // world space and stored relative to the parent.
            go.transform.parent = parent.transform;
            return go;
        }

        /// <summary>A UI element under parent, its component off when SCENE.md hides it at load, a label with its words.</summary>
        static GameObject Ui<T>(string name, GameObject parent) where T : Behaviour, new()
        {
            var go = Ui(new GameObject(name), parent);
            var component = go.AddComponent<T>();
            component.enabled = !hiddenAtLoad.Contains(name);
            // Texts missing from labelWords start out empty.
            if (component is Text text) text.text = labelWords.GetValueOrDefault(name, "");
            return go;
        }
    }
}
