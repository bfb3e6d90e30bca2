using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

/// <summary>
/// The game's first scene (Engine and the privacy prompt) and the GamePlay scene as Unity would
/// load them: the objects the scripts find by name and tag, each with its components and its
/// Inspector references. Art and sound are blank placeholders.
/// Scene.Run.cs (the run) and Scene.Gui.cs (GUI_Player and its panels) add theirs; Scene.Levels.cs
/// builds the Shop and Demo scenes.
/// </summary>
public static partial class Scene
{
    static partial void BuildRun();
    static partial void BuildGui();

    // Array fields the scripts index, by field name, with the length they need.
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int> {
        { "animation1", 4 }, { "achivment", 3 }, { "Boost", 5 }, { "btn_g", 6 }, { "Price_Text", 6 } };
    // Clips that loop; the others play once and hold.
    static readonly string[] Loops = { "Billboard", "run", "homerunning", "jumpLoop", "sprint", "jumprocket", "scooterrun", "scooterjumploop" };

    // The game's first scene: the Engine, kept through level loads, and its privacy prompt.
    public static void BuildFirst()
    {
        Host.BeginScene();
        GameObject prompt = Panel("PrivacyPolicy_Prompt", null, "Privacy Policy", "Accept");
        Add<gamelogic_engine>(Obj("Engine"), e => e.PrivacyPolicy_Prompt = prompt);
        Host.EndScene();
    }

    // The GamePlay scene, loaded by Application.LoadLevel("GamePlay").
    public static void Build()
    {
        Host.BeginScene();
        // The mission popup prefab (an asset outside the scene, copied by Instantiate).
        GameObject popup = Obj("AchivementDone");
        popup.AddComponent<Image>();
        Animation popupAnim = popup.AddComponent<Animation>();
        popupAnim.clip = Clip(popupAnim, "AchivementDone");
        Add<AchivementDone>(popup);
        Host.Prefab(popup);

        GameObject cam = Obj("Camera", null, "MainCamera");
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0f, 4f, -10f);

        BuildPlayer();
        Add<EasyGesture>(Obj("EasyGesture")); // after the player: its swipe is read at the next FixedUpdate

        GameObject setting = Obj("SettingMaterial");
        Add<CarLight>(setting, c => { c.Light = Brightness(setting, "CarLights"); c.Indi = Brightness(setting, "Indicators"); });
        GameObject traffic = Obj("Traffic");
        Add<AnimationStop>(Obj("StreetLights", traffic), a => a.typeObj = AnimationStop.TypeObject.Car_Light);
        Add<AnimationStop>(Obj("Indicators", traffic), a => a.typeObj = AnimationStop.TypeObject.Car_Indigator);
        GameObject ambience = Obj("Ambience", traffic);
        ambience.AddComponent<AudioSource>().clip = new AudioClip { name = "Ambience" };
        Add<AnimationStop>(ambience);
        // One object of each other kind that a pause freezes.
        foreach ((string name, Type part, AnimationStop.TypeObject type) in new[] {
            ("Billboard", typeof(Animation), AnimationStop.TypeObject.Obj_Animation), ("Smoke", typeof(ParticleSystem), AnimationStop.TypeObject.Obj_Particle),
            ("Steam", typeof(ParticleEmitter), AnimationStop.TypeObject.Obj_ParticleEmitter), ("Bird", typeof(Animator), AnimationStop.TypeObject.Bird_Anim) })
        {
            GameObject go = Obj(name, traffic);
            if (go.AddComponent(part) is Animation clips) clips.clip = Clip(clips, name);
            Add<AnimationStop>(go, a => a.typeObj = type);
        }
        Add<StoreManagerScript>(Obj("StoreManager"));
        Add<Jetpack_Coin_Sound_Manager>(Obj("Jetpack_Coin_Sound_Manager"));
        Add<SetFPS>(Obj("SetFPS"), s => s.fpsTarget = 60);
        Obj("Road").AddComponent<MeshRenderer>().gameObject.AddComponent<ScrollUV>();

        BuildCanvas(popup);
        BuildMenuCharacters(cam);

        BuildRun();
        BuildGui();
        Host.EndScene();
    }

    static void BuildPlayer()
    {
        GameObject player = Obj("Player", null, "Player");
        player.transform.position = new Vector3(0f, 0.05f, -4.2f);
        player.AddComponent<Animation>();
        player.AddComponent<AudioSource>();
        CharacterController cc = player.AddComponent<CharacterController>();
        cc.center = new Vector3(0f, 1f, 0f);
        cc.radius = 0.4f;
        GameObject hoverboard = Obj("Hoverboard", player);
        Add<AnimationManager>(player, a => a.Hover_Rotation = hoverboard);
        Add<SkateBoardCtrl>(Obj("Skateboard1", player, "Skateboard1"));
        GameObject magnet = Box(Obj("Magnet", player), new Vector3(0f, 1f, 4f), new Vector3(7f, 3f, 10f), true);
        Add<Magnet>(magnet);
        CoinRotation rotate = Add<CoinRotation>(Box(Obj("CoinRotation", player), new Vector3(0f, 1f, 12f), new Vector3(7f, 3f, 16f), true));
        GameObject jetpack = Obj("Particle_JetPack", player);
        jetpack.AddComponent<ParticleSystem>();
        jetpack.AddComponent<AudioSource>();
        GameObject scooter = Obj("Scooter", player);
        scooter.AddComponent<AudioSource>();
        GameObject light = Obj("HoverMachineLight_Particle", player);
        light.AddComponent<ParticleSystem>();
        Add<Controller>(player, c =>
        {
            // Fall acceleration and jump speed: a jump clears about 2.2 units and lands after 1.1 s.
            c.gravity = 20f;
            c.jumpValue = 8f;
            // Both inputs on: the arrow keys (and A twice) of a desktop build, and the drags that
            // also clear the tutorial's checkpoints; swipes come through EasyGesture as well.
            c.keyInput = true;
            c.touchInput = true;
            c.magnet = magnet;
            c.coinRotate = rotate;
            c.Particle_JetPack = jetpack;
            c.Scooter_Gameobject = scooter;
            c.Hoverboard_Gameobject = hoverboard;
            c.HoverMachineLight_Particle = light;
            c.HoverMachineStart_Particle = Effect("HoverMachineStart_Particle", typeof(DestroyEffect));
            c.HoverMachineStart_Particle1 = Effect("HoverMachineStart_Particle1", typeof(CFX_AutoDestructShuriken));
            c.HoverMachineBlast_Particle = Effect("HoverMachineBlast_Particle", typeof(destroyThisTimed));
            c.HoverMachineEnd_Particle = Effect("HoverMachineEnd_Particle", typeof(DestroyEffect));
            // Tutorial hand path, in the hand's parent space.
            c.start_pos = new Vector3(0f, 0.2f, 2f);
            c.end_pos = new Vector3(0f, 1f, 2f);
            c.tuto_text_pos = new Vector3(0f, 1.5f, 2f);
        });
    }

    static void BuildCanvas(GameObject popup)
    {
        GameObject canvas = Obj("Canvas");

        // Shop: power-up stock and upgrades (boost panel), coin packs (store panel).
        GameObject shop = Obj("Shop1", canvas);
        GameObject boost = Obj("Boost_Panel", shop);
        GameObject coins = Add<Coin_Key_Details>(Obj("Coin_Key_Details", boost)).Coin_Text;
        coins.GetComponent<Text>().fontSize = 40;
        coins.AddComponent<LetterSpacing>().spacing = 10f;
        Add<PowerupsHandler>(boost, p =>
        {
            p.powers = new[] { Part(new PowerupsHandler.Powers { PowerName = "ItemHeadstart", Price = 2000 }, boost, "Headstart"),
                Part(new PowerupsHandler.Powers { PowerName = "Item5XMultiplier", Price = 3000 }, boost, "Multiplier5X") };
            p.heart_purchase = Part(new PowerupsHandler.HeartPurchase { Price = 1500 }, boost, "Heart");
        });
        Add<ScooterHandler>(boost, s => { s.PowerName = "ItemScooter"; s.Scooter_Price = 500; s.UpgradePrice = 500; });
        GameObject store = Obj("Store_Panel", shop);
        Add<StoreInApp>(store);
        boost.SetActive(false);
        store.SetActive(false);
        Add<Shop1>(shop, s => { s.BoostPanel = boost; s.StorePanel = store; });

        // Missions: always running (Controller and the shop raise its counters); its popup shows
        // during a run only while the panel is away from the screen's origin.
        GameObject missions = Obj("Achivements", canvas);
        missions.transform.localPosition = new Vector3(0f, 1000f, 0f);
        Add<Achivements>(missions, a => a.AchivementCompeletePrompt = popup);
        Add<Coin_Key_Details>(missions);

        // Trophies: one entry per goal, always running (the one-run goals are checked during a
        // run) and away from the screen until opened.
        GameObject trophies = Obj("Objectives", canvas);
        trophies.transform.localPosition = new Vector3(0f, 1000f, 0f);
        for (int i = 1; i <= 15; i++)
            Add<Objectives>(Obj("Objective_" + i, trophies), o => o.typeobjective = (Objectives.TypeObjective)i);

        GameObject story = Obj("Story", canvas);
        Add<Story_Line>(story, s => { s.Page_1 = Page(story, "Page_1"); s.Page_2 = Page(story, "Page_2"); s.Page_3 = Page(story, "Page_3"); });
        story.SetActive(false);

        GameObject leaderboard = Obj("TopRunner", canvas);
        Add<TopRunner>(leaderboard, t => t.FaceBook_Panel = Add<DynamicScrollView>(Obj("FaceBook_Panel", leaderboard)).gameObject);
        leaderboard.SetActive(false);

        Add<AdCoVideoAdCalling>(Obj("AdCoVideoAdCalling", canvas), v => v.VideoAddCongoPrompt = Panel("VideoAddCongoPrompt", v.gameObject, "You have received Rewards!", "Claim"));
    }

    // Menu characters: the menu girl, the title effect and the high-score runner.
    static void BuildMenuCharacters(GameObject cam)
    {
        GameObject girl = Obj("MagicGirl");
        girl.AddComponent<Animation>();
        Add<MagicGirlAnimation>(girl);
        Add<ParticleHandler>(Obj("Logo"), p => { p.cam = cam.GetComponent<Camera>(); p.ps = Effect("TitleEffect"); });
        GameObject high = Obj("HighScore");
        high.AddComponent<Animation>();
        Add<HIghScoreAnimationManger>(high);
    }

    // A [Serializable] entry set by the caller, its references filled under a child of that name.
    static T Part<T>(T part, GameObject parent, string name)
    {
        Fill(part, Obj(name, parent), null);
        return part;
    }

    // A story page: an image whose first child is an image too (they fade in together).
    static GameObject Page(GameObject story, string name)
    {
        GameObject page = Obj(name, story);
        page.AddComponent<Image>();
        Obj("Picture", page).AddComponent<Image>();
        Label(page, "Caption", name.Replace('_', ' '));
        return page;
    }

    static GameObject Panel(string name, GameObject parent, string title, string button)
    {
        GameObject panel = Obj(name, parent);
        panel.AddComponent<Image>();
        Label(panel, "Title", title);
        Label(Blank(panel, "Button"), "Label", button);
        return panel;
    }

    static Material Brightness(GameObject parent, string name)
    {
        Material m = Obj(name, parent).AddComponent<MeshRenderer>().material;
        m.SetFloat("_Brightness", 3.5f);
        return m;
    }

    // A particle prefab, removed by the given script once it has played.
    static GameObject Effect(string name, Type script = null)
    {
        GameObject go = Obj(name);
        go.AddComponent<ParticleSystem>();
        if (script != null) go.AddComponent(script);
        if (go.GetComponent<DestroyEffect>() != null) go.GetComponent<DestroyEffect>().time = 2f;
        return Host.Prefab(go);
    }

    static GameObject Obj(string name, GameObject parent = null, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    static GameObject Label(GameObject parent, string name, string text)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<Text>().text = text;
        return go;
    }

    // Adds a script, sets what the caller gives, then fills its other Inspector references.
    static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        T c = go.AddComponent<T>();
        if (set != null) set(c);
        Fill(c, go, null);
        return c;
    }

    // Gives each still-empty public field a blank placeholder, as the Inspector would hold one:
    // a child object (with the UI part its name implies) for GameObjects and components, arrays
    // of the length the script indexes, [Serializable] classes filled the same way, clips on the
    // object's Animation (named after the field), 100-px textures.
    static void Fill(object target, GameObject owner, string prefix)
    {
        foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.IsDefined(typeof(HideInInspector), false) || f.IsNotSerialized || f.IsInitOnly) continue;
            object value = f.GetValue(target);
            string name = f.FieldType == typeof(AnimationClip) || f.FieldType == typeof(AnimationClip[]) ? prefix ?? f.Name : f.Name;
            if (f.FieldType.IsArray)
            {
                if (value != null || !Lengths.TryGetValue(f.Name, out int n)) continue;
                Array a = Array.CreateInstance(f.FieldType.GetElementType(), n);
                for (int i = 0; i < n; i++) a.SetValue(Placeholder(f.FieldType.GetElementType(), name + "_" + (i + 1), owner), i);
                f.SetValue(target, a);
            }
            else if (value == null || value is UnityEngine.Object o && !o)
            {
                object blank = Placeholder(f.FieldType, name, owner);
                if (blank != null) f.SetValue(target, blank);
            }
        }
    }

    static object Placeholder(Type type, string name, GameObject owner)
    {
        if (type == typeof(GameObject)) return Blank(owner, name);
        if (typeof(Component).IsAssignableFrom(type)) { GameObject go = Obj(name, owner); return go.GetComponent(type) ?? go.AddComponent(type); }
        if (type == typeof(AnimationClip)) return Clip(owner.GetComponent<Animation>(), name);
        if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(100, 100) { name = name };
        if (!type.IsSerializable || type.IsValueType || type == typeof(string) || typeof(Delegate).IsAssignableFrom(type)
            || typeof(UnityEngine.Object).IsAssignableFrom(type)) return null;
        object instance = Activator.CreateInstance(type);
        bool refs = Array.Exists(type.GetFields(), f => f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType));
        Fill(instance, refs ? Obj(name, owner) : owner, name);
        return instance;
    }

    static GameObject Blank(GameObject owner, string name)
    {
        GameObject go = Obj(name, owner);
        if (Regex.IsMatch(name, "Text|Lbl|Label|Avialable|Decs|^Name$|^Score$")) go.AddComponent<Text>();
        else if (Regex.IsMatch(name, "Bar|Image")) go.AddComponent<Image>();
        else if (Regex.IsMatch(name, "btn|Btn|Button")) { go.AddComponent<Image>(); go.AddComponent<Button>(); }
        return go;
    }

    static AnimationClip Clip(Animation animation, string name)
    {
        AnimationClip clip = new AnimationClip { name = name, length = name.Contains("turn") || name.Contains("Turn") ? 0.5f : 1f };
        if (Array.IndexOf(Loops, name) >= 0) clip.wrapMode = WrapMode.Loop;
        if (animation != null) animation.AddClip(clip, name);
        return clip;
    }
}
