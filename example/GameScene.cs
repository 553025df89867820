// The game scene, built in code as the Unity scene holds it: the player pivot, the camera, the
// road system, the UI panels with their buttons, and the prefabs under an inactive root.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;

/// <summary>
/// Builds the game's object tree in code and drives it by typed commands: each button is registered
/// by name with the action its press runs, Command turns words into clicks, holds, tilts and
/// network or pause changes, and Print reads the screen back as text.
/// </summary>
public class GameScene : Scene
{
    // The road's radius: cars ride its inside at this distance from the axis.
    public const float Radius = 2.2f;
    /// <summary>
    /// Offset from a pivot on the road's axis down to the road's surface; a box centred at Body
    /// turns with its object, so when the pivot rotates about z the box swings round the road.
    /// </summary>
    static readonly Vector3 Body = new Vector3(0, -Radius, 0);

    public GameObject player, canvas;
    public araba car;
    public menu_gecisler mg;
    public skor_para_sistemi sps;
    public araba_secimi asec;
    public Makas makas;
    public Tur tur;
    public Tutorial tuto;
    public yol_sonsuz ys;
    public yonDegistirme yd;
    public KirmiziIsik light;
    public Timer timer;
    /// <summary>
    /// Filled with the eighteen traffic cars in Make and handed to random_arac as its pieces, in
    /// the order trafik1 to trafik18.
    /// </summary>
    public GameObject[] trafficPrefabs = new GameObject[18];
    /// <summary>
    /// Keyed by button name: Btn adds each entry, Click looks a name up to press it, and Print
    /// lists the entries whose objects are on screen. A second button with the same name would
    /// replace the first entry.
    /// </summary>
    public readonly Dictionary<string, (GameObject go, Action press)> buttons = new Dictionary<string, (GameObject, Action)>();

    /// <summary>
    /// Panels are direct children of the canvas, so their creation order is the stack order that
    /// Panels() reports.
    /// </summary>
    GameObject Panel(string name, bool active) => Obj(name, canvas.transform, active);

    static Text Txt(string name, GameObject panel)
    {
        return Obj(name, panel.transform).AddComponent<Text>();
    }

    /// <summary>
    /// Returns the object so callers can keep it; the press action is only stored, and a button
    /// made inactive is refused by Click until it is activated.
    /// </summary>
    GameObject Btn(string name, GameObject panel, Action press, bool active = true)
    {
        var go = Obj(name, panel.transform, active);
        buttons[name] = (go, press);
        return go;
    }

    static AudioSource Sound(string name, Transform parent) => Obj(name, parent).AddComponent<AudioSource>();

    /// <summary>
    /// Vibration.lastMilliseconds and BannerView.shown are static and Print reports both, so they
    /// are cleared here for the new scene to start with no vibration and no banner.
    /// </summary>
    public static GameScene Build()
    {
        Engine.Reset();
        Vibration.lastMilliseconds = 0;
        BannerView.shown = null;
        var s = new GameScene();
        s.Make();
        return s;
    }

    /// <summary>
    /// Creates the objects first and wires their fields together at the end, once every object the
    /// wiring names exists.
    /// </summary>
    void Make()
    {
        canvas = Obj("Canvas");
        // The prefab root is inactive, so every prefab under it is inactive in the hierarchy;
        // Print counts only active cars and coins, so the prefabs themselves never enter its
        // counts.
        var prefabs = Obj("Prefablar", null, false);

        // Player pivot on the road's axis, its body box off the axis.
        player = Obj("Player");
        // The player, the camera and the silme box all start at z = 20.
        player.transform.position = new Vector3(0, 0, 20);
        player.layer = 8;
        car = player.AddComponent<araba>();
        mg = player.AddComponent<menu_gecisler>();
        sps = player.AddComponent<skor_para_sistemi>();
        Box(player, Body, new Vector3(0.4f, 0.4f, 1f));
        car.Player = player;
        // Ten car models under the pivot, only araba1 active; index 0 to 9 here is the same index
        // the car tables below use.
        var models = Enumerable.Range(1, 10).Select(i => Obj("araba" + i, player.transform, i == 1)).ToList();
        // Smoke objects per model, sixteen in all: models 1 to 3 get duman1 to duman3, model 4
        // gets duman4 and duman5, and so on up to duman16 on model 10.
        int[] smokesPerCar = { 1, 1, 1, 2, 2, 1, 2, 2, 2, 2 };
        int smoke = 0;
        for (int i = 0; i < 10; i++)
            for (int k = 0; k < smokesPerCar[i]; k++)
            {
                var d = Obj("duman" + (smoke + 1), models[i].transform);
                d.AddComponent<ParticleSystem>().Play();
                // Filled in that running order from index 0 to 15, so dumanlar must already have
                // at least sixteen slots.
                mg.dumanlar[smoke++] = d;
            }
        var makasGo = Obj("makas", player.transform);
        // The scissors object sits where the body box does, at Body from the pivot; its own box is
        // centred on it, twice as wide and high as the body and 1.6 long.
        makasGo.transform.localPosition = Body;
        makasGo.transform.localRotation = Quaternion.Euler(0, 0, 90);
        makasGo.layer = 8;
        makas = makasGo.AddComponent<Makas>();
        // Starts disabled, and Physics.Raycast skips disabled boxes, so rays pass through it until
        // it is enabled.
        Box(makasGo, Vector3.zero, new Vector3(0.8f, 0.8f, 1.6f)).enabled = false;
        makas.makasObje = makasGo;
        makas.spawn1 = Obj("spawn1", player.transform).transform;
        // Two spawn points 0.6 to either side of the axis and 1.2 below it, mirrored in x.
        makas.spawn1.localPosition = new Vector3(0.6f, -1.2f, 0);
        makas.spawn2 = Obj("spawn2", player.transform).transform;
        makas.spawn2.localPosition = new Vector3(-0.6f, -1.2f, 0);
        car.nosUst = Obj("nosUst", player.transform, false);

        // Camera rig: follows the player, holds the Curved World controller and araba_sil behind it.
        var kamera = Obj("Kamera");
        kamera.transform.position = new Vector3(0, 0, 20);
        var tak = kamera.AddComponent<takip>();
        kamera.AddComponent<Animator>().enabled = false;
        var curved = kamera.AddComponent<CurvedWorld_Controller>();
        tak.followSharpness = 0.3f;
        tak.player = player.transform;
        tak.arkaPartical = Obj("arkaPartical").transform;
        var silici = Obj("araba_sil", kamera.transform);
        // Ten units behind the camera in its local space, so it moves with the camera; its box is
        // 10 by 10 across and 1 deep, on the player's layer 8.
        silici.transform.localPosition = new Vector3(0, 0, -10);
        silici.layer = 8;
        Box(silici, Vector3.zero, new Vector3(10, 10, 1));
        var sil = silici.AddComponent<araba_sil>();

        var silmeGo = Obj("silme");
        silmeGo.transform.position = new Vector3(0, 0, 20);
        // It spans the whole course, on a layer that does not touch the cars' triggers and sensors.
        silmeGo.layer = 10;
        Physics.IgnoreLayerCollision(10, 9);
        // Centred at z = 20 with a depth of 1e6, the box reaches from about -500000 to 500020
        // along z.
        Box(silmeGo, Vector3.zero, new Vector3(10, 10, 1e6f));
        var silme = silmeGo.AddComponent<silme>();

        var yolSistemi = Obj("YolSistemi");
        ys = yolSistemi.AddComponent<yol_sonsuz>();
        var spawner = yolSistemi.AddComponent<random_arac>();
        asec = Obj("AracSecimi").AddComponent<araba_secimi>();
        tur = Obj("Tur").AddComponent<Tur>();
        tuto = Obj("Tutorial").AddComponent<Tutorial>();
        light = Obj("KirmiziIsik").AddComponent<KirmiziIsik>();
        var fps = Obj("fpsSabitleme").AddComponent<fpsSabitleme>();
        var reklam = Obj("Reklam");
        reklam.AddComponent<AdsBanner>();
        var devam = reklam.AddComponent<ReklamlaDevamEtme>();
        var satinAlma = reklam.AddComponent<ReklamlaSatinAlma>();
        var ydGo = Obj("yonDegistirme");
        yd = ydGo.AddComponent<yonDegistirme>();
        timer = ydGo.AddComponent<Timer>();
        // The Timer loops with RunEvery 10, and a fresh OnTimerEnd event holds
        // yonDegistirme.YolRandomSekil as its only listener.
        timer.RunEvery = 10;
        timer.Loop = true;
        timer.OnTimerEnd = new UnityEvent();
        timer.OnTimerEnd.AddListener(yd.YolRandomSekil);

        // Panels, in the order they stack.
        var ANAMENU = Panel("ANAMENU", true);
        // ANAMENU, PARA and EnUst are the only panels that start active, so Print's first panel
        // line reads "ANAMENU PARA EnUst".
        var PARA = Panel("PARA", true);
        var MAGAZA = Panel("MAGAZA", false);
        var AYARLAR = Panel("AYARLAR", false);
        var LIDERTABLOSU = Panel("LIDERTABLOSU", false);
        var OYUN = Panel("OYUN", false);
        var DURAKLAT = Panel("DURAKLAT", false);
        var TEKRAR = Panel("TEKRAR", false);
        var VIDEOEKRAN = Panel("VIDEOEKRAN", false);
        var EnUst = Panel("EnUst", true);
        var InternetYokEkran = Panel("InternetYokEkran", false);
        mg.ANAMENU = ANAMENU; mg.PARA = PARA; mg.MAGAZA = MAGAZA; mg.AYARLAR = AYARLAR; mg.LIDERTABLOSU = LIDERTABLOSU;
        mg.OYUN = OYUN; mg.DURAKLAT = DURAKLAT; mg.TEKRAR = TEKRAR; mg.VIDEOEKRAN = VIDEOEKRAN; mg.EnUst = EnUst;
        mg.InternetYokEkran = InternetYokEkran;

        // Main menu, leaderboard, settings.
        Btn("play", ANAMENU, () => { mg.play_btn(); ys.baslat(); });
        Btn("settings", ANAMENU, mg.settings_btn);
        Btn("store", ANAMENU, mg.store_btn);
        Btn("leaderboard", ANAMENU, mg.quit_btn);
        Btn("leaderboard_close", LIDERTABLOSU, mg.lider_cikis);
        // Each setting is a pair of buttons of which only the first starts active, so Click
        // refuses the second until it is activated; both objects go into menu_gecisler.
        mg.ses1 = Btn("music_off", AYARLAR, mg.music_open);
        mg.ses2 = Btn("music_on", AYARLAR, mg.music_close, false);
        mg.efekt1 = Btn("effects_off", AYARLAR, mg.effect_open);
        mg.efekt2 = Btn("effects_on", AYARLAR, mg.effecet_close, false);
        mg.swp = Btn("tilt_mode", AYARLAR, mg.btn_open);
        mg.btn = Btn("swipe_mode", AYARLAR, mg.scr_open, false);
        Btn("settings_quit", AYARLAR, mg.settings_quit_btn);

        // Shop.
        mg.magazaArabalarStand = Obj("magazaArabalarStand", null, false);
        for (int i = 1; i <= 10; i++)
        {
            // Ten shop models and ten stat panels, index 0 to 9 in step with the car tables.
            mg.ArabalarMagaza.Add(Obj("magazaAraba" + i, mg.magazaArabalarStand.transform));
            mg.ArabalarOzelliklerGosterge.Add(Obj("ozellikler" + i, MAGAZA.transform));
        }
        mg.sag = Btn("store_right", MAGAZA, mg.store_sag_btn);
        mg.sol = Btn("store_left", MAGAZA, mg.store_sol_btn, false);
        Btn("store_quit", MAGAZA, mg.store_quit_btn);
        asec.kilit = Obj("kilit", MAGAZA.transform);
        asec.arabaPara = Obj("arabaPara", MAGAZA.transform);
        sps.arabaparatext = Txt("arabaparatext", asec.arabaPara);
        // buy is a child of arabaPara, so it is refused whenever arabaPara is inactive; its press
        // runs the menu's buy step first and araba_secimi.satinal second.
        Btn("buy", asec.arabaPara, () => { mg.store_buy_btn(); asec.satinal(); });
        var use = Btn("use", MAGAZA, () => { mg.store_use_btn(); asec.kullan(); });
        // use goes into Karakter_kullan_btn and carries the usingg text as its child.
        asec.Karakter_kullan_btn.Add(use);
        asec.usingg = Txt("usingg", use);
        asec.videoSatinAlmaButonu = Btn("shop_video", MAGAZA, satinAlma.ShowRewardVideo, false);
        asec.videoSayisiText = Txt("videoSayisiText", MAGAZA);
        asec.aradakiBosluk = Obj("aradakiBosluk", MAGAZA.transform);
        asec.altinSil = Obj("altinSil", MAGAZA.transform);

        // Run screen, pause, retry, continue.
        Btn("pause", OYUN, mg.stop_btn);
        Btn("nos", OYUN, car.nos_btn);
        // A press only sets the brake flag; it stays on until yav_birak, which Hold calls after
        // its wait.
        Btn("brake", OYUN, car.yav_bas);
        sps.skoryazi = Txt("skoryazi", OYUN);
        // scoreAnim is the Animator on the score text's own object.
        tur.scoreAnim = sps.skoryazi.gameObject.AddComponent<Animator>();
        tuto.sagSolEl = Obj("sagSolEl", OYUN.transform, false);
        tuto.AccKontrol = Obj("AccKontrol", OYUN.transform, false);
        tuto.nosEl = Obj("nosEl", OYUN.transform, false);
        tuto.yavaslamaEl = Obj("yavaslamaEl", OYUN.transform, false);
        // The combo texts are children of hidden objects, so Print's text line skips them until
        // their parents are active.
        makas.comboGo = Obj("comboGo", OYUN.transform, false);
        makas.comboAnim = makas.comboGo.AddComponent<Animator>();
        makas.comboText = Txt("comboText", makas.comboGo);
        makas.comboKazancAnim = Obj("comboKazancAnim", OYUN.transform, false);
        makas.comboKazancText = Txt("comboKazancText", makas.comboKazancAnim);
        tur.sagTurAnim = Obj("sagTurAnim", OYUN.transform, false);
        tur.tekstsag = Txt("tekstsag", tur.sagTurAnim);
        tur.solTurAnim = Obj("solTurAnim", OYUN.transform, false);
        tur.tekstsol = Txt("tekstsol", tur.solTurAnim);
        mg.camCatlak = Obj("camCatlak", OYUN.transform, false);
        Btn("resume", DURAKLAT, mg.resume_btn);
        Btn("pause_settings", DURAKLAT, mg.game_setting_btn);
        Btn("menu", DURAKLAT, mg.menu_btn);
        Btn("retry", TEKRAR, () => { mg.restart(); ys.baslat(); });
        Btn("retry_menu", TEKRAR, mg.res_menu);
        Btn("continue_video", VIDEOEKRAN, devam.ShowRewardVideo);
        mg.devamVideoZamanGosterge = Obj("devamVideoZamanGosterge", VIDEOEKRAN.transform).AddComponent<Image>();
        mg.gyrooTxt = Txt("gyrooTxt", AYARLAR);
        fps.fpsText = Txt("fpsText", EnUst);
        sps.parayazi = Txt("parayazi", PARA);
        sps.yuksekskoryazi = Txt("yuksekskoryazi", PARA);
        sps.sonskor = Txt("sonskor", TEKRAR);
        sps.mesafeyazi = Txt("mesafeyazi", TEKRAR);
        sps.turyazi = Txt("turyazi", TEKRAR);
        sps.makasyazi = Txt("makasyazi", TEKRAR);
        sps.nosParatext = Txt("nosParatext", TEKRAR);
        sps.toplamparatext = Txt("toplamparatext", TEKRAR);
        sps.kazanılanpara = Txt("kazanılanpara", TEKRAR);
        sps.ysText = Txt("ysText", TEKRAR);
        sps.tac = Obj("tac", TEKRAR.transform, false);
        sps.yuksekskorobj = Obj("yuksekskorobj", TEKRAR.transform);

        // Sounds and effects.
        var sesler = Obj("Sesler").transform;
        mg.kazaSes = Sound("kazaSes", sesler);
        mg.butonSes = Sound("butonSes", sesler);
        mg.muzikSes = Sound("muzikSes", sesler);
        mg.altinSes = Sound("altinSes", sesler);
        makas.makasSes = Sound("makasSes", sesler);
        mg.particalEfekt = Obj("particalEfekt", player.transform, false);
        mg.particalEfekt2 = Obj("particalEfekt2", player.transform, false);
        light.renk = new Color(1, 0, 0, 1);
        // The red light gets full alpha and a new material of its own.
        light.reng = new Material { name = "KirmiziIsik" };

        // Prefabs: road piece (child 0 its spawn point), coin, popups, eighteen traffic cars.
        var yol = Obj("Yol", prefabs.transform);
        Obj("spawn", yol.transform);
        var altin = Obj("altin", prefabs.transform);
        // Print counts coins by this tag, active ones only.
        altin.tag = "altin";
        // Coins and every traffic car part are on layer 9, which the silme box on layer 10
        // ignores.
        altin.layer = 9;
        Box(altin, Body, new Vector3(0.4f, 0.4f, 0.4f));
        altin.AddComponent<Animator>();
        altin.AddComponent<AudioSource>();
        makas.skorPopupSag = Obj("skorPopupSag", prefabs.transform);
        makas.skorPopupSol = Obj("skorPopupSol", prefabs.transform);
        // The popups carry a TextMesh; Print lists TextMesh objects only when they are direct
        // children of the player, so these prefabs are never listed.
        foreach (var popup in new[] { makas.skorPopupSag, makas.skorPopupSol })
        {
            popup.AddComponent<TextMesh>();
            popup.AddComponent<Animator>().enabled = false;
        }
        // Tier i % 4 + 1 becomes the car's speed: trafik1 to trafik4 get 1 to 4, trafik5 starts
        // again at 1, and trafik18 (i = 17) gets 2.
        for (int i = 0; i < 18; i++) trafficPrefabs[i] = TrafficCar("trafik" + (i + 1), i % 4 + 1, prefabs.transform);

        // Wiring, as the scene's fields hold it.
        car.mg = mg; car.tuto = tuto;
        mg.kamera = kamera; mg.karakter = player.transform; mg.sil = silme; mg.arabakod = car; mg.ys = ys; mg.sps = sps;
        mg.mks = makas; mg.yd = yd; mg.asec = asec; mg.tak = tak; mg.tur = tur; mg.tuto = tuto;
        sps.mg = mg; sps.asec = asec; sps.a = car; sps.karakter = player.transform;
        makas.sps = sps; makas.mg = mg; makas.asec = asec; makas.ar = car; makas.turr = tur;
        tur.ar = car; tur.sps = sps; tur.asec = asec; tur.mg = mg;
        tuto.MenuTransitions = mg; tuto.PlayerCar = car; tuto.asec = asec; tuto.TrackingCamera = tak;
        tak.mg = mg; tak.tuto = tuto;
        light.ar = car; light.mg = mg;
        sil.ys = ys;
        silme.EndlessRoad = ys;
        ys.Yol = yol; ys.para = altin; ys.Kamera = kamera.transform; ys.karakter = player.transform; ys.tuto = tuto;
        ys.ObstacleRemover = silme; ys.MenuTransitions = mg; ys.RandomCarSpawner = spawner; ys.ScoreSystem = sps;
        spawner.ScoreSystem = sps; spawner.pieces = trafficPrefabs;
        yd.yol = yol; yd.kameraforkontroller = kamera; yd.MenuTransitions = mg;
        devam.mg = mg;
        satinAlma.asec = asec;
        asec.para = sps; asec.mg = mg; asec.car = car; asec.mks = makas;
        // Car tables: price, videos needed (cars 2-8), stats, and the PlayerPrefs keys.
        asec.ArabalarSatinAlmaParalar.AddRange(new[] { 0, 500, 1000, 1500, 2500, 3500, 5000, 7000, 10000, 15000 });
        asec.izlenmesiGerekenVideoSayisi.AddRange(new[] { 0, 2, 3, 4, 5, 6, 7, 8, 0, 0 });
        for (int i = 0; i < 10; i++)
        {
            // For car index i: top speed 20 + 2i (20 to 38), acceleration 3 to 4.8, braking 10 to
            // 19, high-speed mark 16 to 34, always 4 under the top speed, and nos top speed 30 to
            // 48, always 10 over it; the minimum stays 10.
            asec.MaxhizList.Add(20 + 2 * i);
            asec.MinhizList.Add(10);
            asec.HizlanmaList.Add(3 + 0.2f * i);
            asec.YavaslamaList.Add(10 + i);
            asec.YuksekhizList.Add(16 + 2 * i);
            asec.NosluhizList.Add(30 + 2 * i);
            asec.AlindiText.Add("araba" + (i + 1) + "Alindi");
            asec.VideoText.Add("araba" + (i + 1) + "Video");
            // These are the same model objects built under the player above.
            asec.ArabalarGO.Add(models[i]);
        }
    }

    // Presses a button; refused while it is off screen.
    public string Click(string name)
    {
        // An unknown name, or a button not active in the hierarchy, is refused with a message;
        // otherwise the press runs at once, without a frame.
        if (!buttons.TryGetValue(name, out var b)) return "no button " + name;
        if (!b.go.activeInHierarchy) return name + " is not on screen";
        b.press();
        return null;
    }

    // Holds a touch on one half of the screen, or the brake button, for the given seconds.
    public string Hold(string what, float seconds)
    {
        if (what == "brake")
        {
            // The brake goes through Click, so it is refused whenever the brake button is off
            // screen, and then no frames run.
            string refused = Click("brake");
            if (refused != null) return refused;
            Wait(seconds);
            car.yav_birak();
            return null;
        }
        // Any other target is refused with the usage text.
        if (what != "left" && what != "right") return "hold left|right|brake S";
        Input.mouseHeld = true;
        // araba turns right when the touch's x is over half the screen width, so the touch goes a
        // quarter or three quarters across: at width 800, left holds x = 200 and right x = 600.
        Input.mousePosition = new Vector3(UnityEngine.Screen.width * (what == "right" ? 0.75f : 0.25f), UnityEngine.Screen.height / 2, 0);
        // araba reads the touch only in swipe mode and while the tutorial allows turning, so
        // otherwise the hold still runs its frames but turns nothing.
        Wait(seconds);
        // The touch is let go after the wait, so later frames see no held button.
        Input.mouseHeld = false;
        return null;
    }

    public override string Command(string[] w)
    {
        switch (w[0])
        {
            case "click" when w.Length == 2:
                // The press lands during a frame; the screen shows that frame's result.
                string refused = Click(w[1]);
                // One frame of 1 / Application.targetFrameRate seconds, run only when the press
                // was accepted.
                if (refused == null) Engine.Frame(1f / Application.targetFrameRate);
                return refused;
            case "hold" when w.Length == 3: return Hold(w[1], Number(w[2]));
            // In tilt mode araba turns right above 0.1 and left below -0.1, so "tilt 0.05" leaves
            // the car going straight.
            case "tilt" when w.Length == 2: Input.acceleration = new Vector3(Number(w[1]), 0, 0); return null;
            case "net" when w.Length == 2 && (w[1] == "on" || w[1] == "off"):
                // With off, the rewarded video reports not loaded, so Show plays nothing until the
                // net is on again.
                Application.internetReachability = w[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                return null;
            // Sent as Unity's OnApplicationPause message, true for pause and false for resume.
            case "pause": Engine.Broadcast("OnApplicationPause", true); return null;
            case "resume": Engine.Broadcast("OnApplicationPause", false); return null;
        }
        // Anything else, wait included, goes to Scene.Command.
        return base.Command(w);
    }

    // The panels on screen, in the order they stack.
    public string[] Panels() => Enumerable.Range(0, canvas.transform.childCount).Select(canvas.transform.GetChild)
        .Where(p => p.gameObject.activeSelf).Select(p => p.gameObject.name).ToArray();

    /// <summary>
    /// Walks up the parents recursively: true for a descendant of root at any depth, false for root
    /// itself and for objects outside it.
    /// </summary>
    static bool IsIn(Transform t, Transform root) => t.parent != null && (t.parent == root || IsIn(t.parent, root));

    public override string Print()
    {
        var s = new StringBuilder();
        s.AppendLine($"time {Time.time:0.00} s");
        s.AppendLine("panels: " + string.Join(" ", Panels()));
        // Lists the buttons Click would accept, those active in the hierarchy.
        s.AppendLine("buttons: " + string.Join(" ", buttons.Where(b => b.Value.go.activeInHierarchy).Select(b => b.Key)));
        // Only texts that are active in the hierarchy and not empty.
        s.AppendLine("texts: " + string.Join(" ", Engine.FindAll<Text>().Where(t => t.gameObject.activeInHierarchy && t.text != "")
            .Select(t => t.gameObject.name + "=" + t.text)));
        // Canvas descendants below the panel level that are neither buttons nor text holders, such
        // as kilit, ozellikler1 or camCatlak when active.
        s.AppendLine("shown: " + string.Join(" ", Engine.Objects.Where(o => o.activeInHierarchy && IsIn(o.transform, canvas.transform) && o.transform.parent != canvas.transform
            && !buttons.ContainsKey(o.name) && o.GetComponent<Text>() == null).Select(o => o.name)));
        var popups = Engine.Objects.Where(o => o.transform.parent == player.transform && o.activeInHierarchy && o.GetComponent<TextMesh>() != null);
        if (popups.Any()) s.AppendLine("popups: " + string.Join(" ", popups.Select(o => o.GetComponent<TextMesh>().text)));
        float z = player.transform.position.z;
        // The angle is the pivot's rotation about z, the car's place round the road.
        s.AppendLine($"car: z={z:0.00} angle={player.transform.eulerAngles.z:0} speed={car.hiz:0.00} nos={car.nosDeger:0.00}{(car.nosAcik ? " (on)" : "")} " +
            $"high speed={(car.yuksekhizacik ? "yes" : "no")} brake={(car.yav ? "on" : "off")} light={light.alpha:0}");
        var traffic = Engine.FindAll<trafik_sistemi>().Where(t => t.gameObject.activeInHierarchy).ToList();
        // Only cars strictly ahead in z count; the nearest is the one with the smallest z among
        // them.
        var ahead = traffic.Where(t => t.transform.position.z > z).OrderBy(t => t.transform.position.z).FirstOrDefault();
        // The distance is a z difference: a car at z = 35 with the player at 20 prints 15.00.
        s.AppendLine("traffic: " + (ahead == null ? "none ahead" :
            $"nearest ahead {ahead.transform.position.z - z:0.00} at {ahead.transform.eulerAngles.z:0} deg, speed {ahead.arabahiz:0.00}") +
            $"; cars {traffic.Count}, coins {Engine.Objects.Count(o => o.tag == "altin" && o.activeInHierarchy)}");
        // Read from the CurvedWorld_Controller on the camera object that yonDegistirme holds, the
        // one added in Make.
        var bend = yd.kameraforkontroller.GetComponent<CurvedWorld_Controller>();
        s.AppendLine($"road bend: left-right {bend.leftRightSize}, up-down {bend.upDownSize}");
        // The position prints in lower case, such as "bottom".
        s.AppendLine("banner: " + (BannerView.shown == null ? "none" : "loaded at " + BannerView.shown.position.ToString().ToLower()));
        // Zero stands for no vibration.
        s.Append("vibration: " + (Vibration.lastMilliseconds == 0 ? "none" : Vibration.lastMilliseconds + " ms"));
        return s.ToString();
    }

    // A traffic car: the body (tagged engeller) with trafik_sistemi on the root; a front trigger
    // `on` that slows it, a back trigger `arka` that speeds it up, and sensors over the lanes beside.
    static GameObject TrafficCar(string name, int tier, Transform parent)
    {
        var root = Obj(name, parent);
        // The root carries the engeller tag and the body box; Part tags each trigger with its own
        // name.
        root.tag = "engeller";
        Box(root, Body, new Vector3(0.4f, 0.4f, 1.2f));
        var ts = root.AddComponent<trafik_sistemi>();
        ts.araba = root.transform;
        // The tier is the starting speed, with 1 as the minimum.
        ts.arabahiz = tier;
        ts.minhiz = 1;
        // on is centred 1 ahead of the root and arka 1 behind, each 0.6 long, so on spans 0.7 to
        // 1.3 and arka -1.3 to -0.7 from the root along z.
        var on = Part("on", root, new Vector3(0, 0, 1), new Vector3(0.4f, 0.4f, 0.6f));
        var arka = Part("arka", root, new Vector3(0, 0, -1), new Vector3(0.4f, 0.4f, 0.6f));
        var yav = on.AddComponent<yavaslama>();
        var hiz = arka.AddComponent<hizlanma>();
        // yavaslama turns the car toward -z for the right lane and +z for the left one. The sensors
        // are shorter than the 2.6 at which `on` meets a car's `arka`, so they are free then.
        var right = Part("RightSensor", root, Vector3.zero, new Vector3(0.4f, 0.4f, 2f));
        // The sensor's rotation turns its Body offset 45 degrees round the road, so each sensor
        // box sits about 1.56 to one side of the axis and 1.56 below it.
        right.transform.localRotation = Quaternion.Euler(0, 0, -45);
        var left = Part("LeftSensor", root, Vector3.zero, new Vector3(0.4f, 0.4f, 2f));
        left.transform.localRotation = Quaternion.Euler(0, 0, 45);
        ts.Accelerator = hiz; ts.Decelerator = yav;
        hiz.TrafficSystem = ts;
        // yavaslama gets both sensors and the car's trafik_sistemi; hizlanma gets only the latter.
        yav.TrafficSystem = ts; yav.RightSensor = right.AddComponent<RightSensor>(); yav.LeftSensor = left.AddComponent<LeftSensor>();
        return root;
    }

    /// <summary>
    /// Each part's tag equals its name, it sits on layer 9, and its box lies at Body from its own
    /// position, so it turns round the road with the car.
    /// </summary>
    static GameObject Part(string name, GameObject root, Vector3 position, Vector3 size)
    {
        var part = Obj(name, root.transform);
        part.tag = name;
        part.layer = 9;
        part.transform.localPosition = position;
        Box(part, Body, size);
        return part;
    }
}
