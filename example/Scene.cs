// The engine's part of the program: builds the scene in code, as the scene file and the inspector
// would, runs its frames and carries out the typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Headjack;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Build must run before Run: VRUIInputModule.instance, which the click case sets, exists only
/// after Build's first frame has run its Awake.
/// </summary>
public static class Scene
{
    /// <summary>
    /// One sixteenth of a second is exact as a binary fraction, so Time.time steps without
    /// rounding: wait 1 runs exactly 16 frames.
    /// </summary>
    public const float deltaTime = 0.0625f;

    /// <summary>
    /// With ui the object gets a RectTransform, which the GameObject constructor picks from its
    /// type list; a null parent leaves it at the root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool ui = false)
    {
        var obj = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        // The parent setter also lists the object among the parent's children, so a parent's
        // SetActive reaches it and activeInHierarchy follows the parent.
        obj.transform.parent = parent?.transform;
        return obj;
    }

    /// <summary>
    /// The new component is not awake until the next Frame, so fields its Awake sets, such as a
    /// static instance, stay unset until then.
    /// </summary>
    internal static T Add<T>(string name, GameObject parent = null, bool ui = false) where T : Component, new() =>
        Obj(name, parent, ui).AddComponent<T>();

    /// <summary>
    /// A null onClick adds no listener, for buttons whose listener is added afterwards, as
    /// BackForm1's is, or that only need to exist.
    /// </summary>
    static Button Btn(string name, GameObject parent, UnityAction onClick = null)
    {
        var button = Add<Button>(name, parent, true);
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// Takes a component or a GameObject and deactivates the whole object, returning its argument
    /// so it can wrap the call that creates it.
    /// </summary>
    static T Hidden<T>(T obj) where T : UnityEngine.Object
    {
        ((obj as Component)?.gameObject ?? obj as GameObject).SetActive(false);
        return obj;
    }

    /// <summary>Builds the scene anew, on a clear clock, and runs its first two frames.</summary>
    public static void Build()
    {
        // Clearing first lets Build run again; otherwise the old objects stay in Engine.objects
        // ahead of the new ones and Get returns them first.
        Engine.Clear();
        App.Reset();
        Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
        // AppController, VRUIInputModule, EyeRaycaster and VrInputModule set their static instance
        // in Awake, so they are reachable only after the first Frame.
        Add<AppController>("AppController");
        Add<VRUIInputModule>("VRUIInputModule");
        var reinit = Add<ReInitialized>("ReInitialized");
        Add<EyeRaycaster>("EyeRaycaster");
        Add<VrInputModule>("VrInputModule");

        var canvas2D = Add<Canvas>("Canvas2D", null, true);
        // The 2D canvas's object serves as the menu: most buttons and panels below are its
        // children, so hiding it makes them unclickable.
        var menu = canvas2D.gameObject;
        var exitMena = Add<Canvas>("ExitMenaVR", null, true);
        exitMena.gameObject.AddComponent<ExitMena>();
        var canvasVideo = Add<Canvas>("CanvasVideo", null, true);
        var toodButon = Add<Canvas>("ToodButon", null, true);
        var button2D = Add<Canvas>("Button2D", null, true);
        foreach (var canvas in new[] { canvas2D, exitMena, canvasVideo, toodButon, button2D }) canvas.renderMode = RenderMode.WorldSpace;
        // BtnTOOVR is made a child of ButtonIVR below, so click cannot reach it until something
        // shows ButtonIVR.
        var buttonIVR = Hidden(Obj("ButtonIVR", null, true));
        var moveIcon = Hidden(Add<IconMove>("IconMove"));
        var loading = Obj("LoadingApp", null, true);
        var iconload = Add<Iconload>("Iconload");

        // Sportscategory starts hidden; Gallery.Update calls sports.Show(true) on each frame that
        // AppController's state is Menu.
        var sports = Hidden(Add<Sportscategory>("Sportscategory"));
        var content = Obj("Content", menu, true);
        // content is the template of both Sportscategory and AnimalList and the parent of every
        // tile Gallery.Tile makes.
        content.tag = "Content";
        sports.Template = content;
        sports.MenaApp = Obj("MenaApp");
        sports.VideoDetails = Obj("VideoDetails");
        sports.SphereChange = Hidden(Add<ChangeSphere>("SphereChange")).gameObject;
        sports.Geodesic = Obj("Geodesic");
        sports.Menu2 = Add<Menu2>("Menu2", menu, true).gameObject;
        Add<GeometryManager>("GeometryManager");
        // Every public Button field of Sportscategory gets a button under the menu named after the
        // field; fields whose names start with Back are filled but hidden.
        foreach (var field in typeof(Sportscategory).GetFields().Where(f => f.FieldType == typeof(Button)))
        {
            var button = Btn(field.Name, menu);
            field.SetValue(sports, button);
            if (field.Name.StartsWith("Back")) Hidden(button);
        }
        Btn("Formula", menu, sports.Formula);
        // BackForm1 is one of the hidden Back buttons made by the loop, so this listener can fire
        // only after something shows it.
        sports.BackForm1.onClick.AddListener(sports.BackFormula1);
        // The first twelve non-Back button fields, in the order GetFields returns them, become
        // every tile's btn1 to btn12; Tile indexes all twelve, so fewer would throw there.
        var menuButtons = typeof(Sportscategory).GetFields().Where(f => f.FieldType == typeof(Button) && !f.Name.StartsWith("Back"))
            .Take(12).Select(f => (Button)f.GetValue(sports)).ToArray();

        Add<Featured>("Featured", menu, true);
        Add<SubM1>("SubM1", menu, true);
        Add<StarAp_2D>("StarAp_2D", menu, true);
        var licence = Add<LicenseCopyright>("LicenseCopyright", menu, true);
        // These two panels and three of the buttons below are children of the licence object, so
        // they share its activity.
        licence.Privobj = Obj("Privobj", licence.gameObject, true);
        licence.Copyobj = Obj("Copyobj", licence.gameObject, true);
        Btn("LicenClick", menu, licence.LicenClick);
        Btn("PrivClick", licence.gameObject, licence.PrivClick);
        Btn("OkClick", licence.gameObject, licence.OkClick);
        Btn("cancelClick", licence.gameObject, licence.cancelClick);
        Btn("CheckForUpdates", menu, reinit.CheckForUpdates);

        var floor = Add<BaseHide>("BaseHide");
        floor.FloorHide = Obj("Floor");
        Btn("HideFloor", menu, floor.HideFloor);
        Btn("UnhideFloor", menu, floor.UnhideFloor);

        var pages = Add<AnimalList>("AnimalList");
        pages.Template = content;
        // Both pages sit under the menu; tag lookups skip inactive objects, so they find the pages
        // only while the menu is active.
        foreach (var name in new[] { "Page1", "Page2" }) Obj(name, menu, true).tag = "AnimalList";

        var controller = Add<FullScreen_Manager>("VideoControler", canvasVideo.gameObject, true);
        var controls = Obj("2DControlls", controller.gameObject, true);
        controller.Controlls2D = controls;
        controller.spherechange = sports.SphereChange;
        controller.audioSource = new List<AudioSource> { Add<AudioSource>("MenuAudio"), Add<AudioSource>("SphereAudio") };
        controller.playpauseTextures = new[] { new Texture2D { name = "pause" }, new Texture2D { name = "play" } };
        controller.playpauseRaw = Add<RawImage>("playpauseRaw", controls, true);
        // The bar runs from (100, 100) to (500, 100); taps count outside x 50 to 550, y 80 to 120.
        var borders = new[] { (100, 100), (500, 100), (100, 80), (500, 120), (50, 100), (550, 100) };
        // Select makes one child of 2DControlls per pair, so barBorders[i] matches borders[i]; the
        // loop then sets each position, since new objects start at zero.
        controller.barBorders = borders.Select((b, i) => Obj("barBorder" + i, controls, true).GetComponent<RectTransform>()).ToArray();
        for (int i = 0; i < borders.Length; i++) controller.barBorders[i].position = new Vector3(borders[i].Item1, borders[i].Item2, 0);
        controller.progressBar = Obj("progressBar", controls, true).GetComponent<RectTransform>();
        controller.CurrentTime = Add<Text>("CurrentTime", controls, true);
        Btn("pauseResume", controls, controller.pauseResume);
        Btn("back", controls, controller.back);

        // The details view's play button gets no listener here; every tile receives it as
        // PlayButton through Gallery.play.
        var play = Btn("PlayButton", sports.VideoDetails);
        var menaimage = Add<Image>("Menaimage", sports.VideoDetails, true);

        var backX = Add<BackX>("BackX");
        var icon2D = Add<Icon2D1>("Icon2D1");
        var iconVR = Add<IconVR>("IconVR");
        Btn("BackButton", menu, backX.BackButton);
        Btn("BackToApp", menu, backX.BackToApp);
        var btnTOOD = Btn("BtnTOOD", button2D.gameObject, icon2D.btn2D).gameObject;
        var btnTOOVR = Btn("BtnTOOVR", buttonIVR, iconVR.btnVR).gameObject;
        var rotationExit = Obj("RotationExit");
        var playDetails = Obj("Play_Details");
        var playDetail2D = Hidden(Obj("Play_Detail2D"));
        var cursor = Obj("CustomCursor");

        backX.audiosource = Add<AudioSource>("BackAudio");
        // The chained assignments hand BackX, Icon2D1 and IconVR the very same objects, so what
        // one of them shows or hides is what the others see.
        backX.ToodButon = icon2D.ToodButon = toodButon;
        backX.RotationExit = icon2D.RotationExit = iconVR.RotationExit = rotationExit;
        backX.UIButton = Add<UIbuttonicon>("UIbuttonicon").gameObject;
        backX.TextureIcon = new Texture2D { name = "BackIcon" };
        backX.Button2D = icon2D.Button2D = iconVR.Shw2D = button2D.gameObject;
        iconVR.Button2D = button2D;
        backX.ButtonIVR = icon2D.ButtonIVR = iconVR.ButtonIVR = buttonIVR;
        backX.MoveIcon = icon2D.MoveIcon = moveIcon.gameObject;
        backX.Play_Details = icon2D.Play_Details = iconVR.Play_Details = playDetails;
        backX.Play_Detail2D = icon2D.Play_Detail2D = iconVR.Play_Detail2D = playDetail2D;
        backX.CustomCursor = icon2D.CustomCursor = iconVR.CustomCursor = cursor;
        backX.BtnTOOD = icon2D.BtnTOOD = iconVR.BtnTOOD = btnTOOD;
        backX.BtnTOOVR = icon2D.BtnTOOVR = btnTOOVR;
        backX.Canvas2D = icon2D.Canvas2D = canvas2D;
        backX.ExitMenaVR = icon2D.ExitMenaVR = iconVR.ExitMenaVR = exitMena;
        backX.CanvasVideo = icon2D.CanvasVideo = iconVR.CanvasVideo = canvasVideo;
        backX.VideoControler = icon2D.VideoControler = iconVR.VideoControler = controller.gameObject;
        icon2D.StartImage = Obj("StartImage");
        iconVR.icon = new Texture2D { name = "VRIcon" };
        iconVR.Video2D = Hidden(Obj("Video2D"));
        iconVR.Video3D = Obj("Video3D");

        // LoadingBar's CanvasHide is the LoadingApp object that the tiles also get; Iconload,
        // IconMove and AfterSeconds each get a separate root object.
        var loadingBar = Add<LoadingBar>("LoadingBar");
        loadingBar.CanvasHide = loading;
        loadingBar.IconLoading = iconload.gameObject;
        loadingBar.IconMove = moveIcon.gameObject;
        iconload.IconOnScreen = Hidden(Obj("IconOnScreen", null, true));
        iconload.CanvasHide = Obj("IconloadCanvas", null, true);
        moveIcon.CanvasHide = Obj("MoveCanvas", null, true);
        Add<AfterSeconds>("AfterSeconds").CanvasHide = Obj("AfterCanvas", null, true);

        var swiped = Add<SwipedTime>("SwipedTime");
        swiped.gameObject.AddComponent<Renderer>();
        swiped.textures = Enumerable.Range(0, 4).Select(i => new Texture2D { name = "swipe" + i }).ToArray();
        Add<Cam2DHide>("Cam2DHide");
        Add<Camera2D>("Camera2D");

        // Gallery gets everything Tile hands to each tile; the tiles themselves appear only once
        // App lists projects.
        var gallery = Add<Gallery>("Gallery");
        gallery.content = content;
        gallery.sports = sports;
        gallery.loading = loading;
        gallery.play = play;
        gallery.menaimage = menaimage;
        gallery.menuButtons = menuButtons;
        // Frame lists the behaviours before running Start and Update, so components created during
        // them wake only in the second frame.
        Frame();
        Frame();
    }

    public static void Frame() => Engine.Frame(deltaTime);

    /// <summary>Any object of the scene, shown or not, by its name or as PARENT/NAME.</summary>
    public static GameObject Get(string name) =>
        Engine.objects.FirstOrDefault(o => o.name == name || o.transform.parent?.gameObject.name + "/" + o.name == name);

    /// <summary>Carries out one typed command; see the README.</summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces are ignored and a blank line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string arg = string.Join(" ", words.Skip(1));
        // Each word after the command becomes a float in invariant culture, or NaN, so "press 10
        // x" fails the press guard and ends as an unknown command.
        var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
        switch (words[0])
        {
            case "click":
                // A candidate is any active object that Get finds for arg, which allows
                // PARENT/NAME, or that has arg as its name; the first in creation order with an
                // interactable Button wins.
                var button = Engine.objects.Where(o => o.activeInHierarchy && (o == Get(arg) || o.name == arg))
                    .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.interactable);
                if (button == null) { Console.WriteLine("no active button named " + arg); return; }
                VRUIInputModule.instance.confirmPressed = true;
                // Through Engine.Run an exception in a listener is printed and the frame below
                // still runs.
                Engine.Run(button.onClick.Invoke);
                Frame();
                return;
            // Enum.TryParse is case-sensitive and also takes numbers, so "key 1" presses Escape;
            // the key lasts one frame, since Frame clears the input after it.
            case "key" when Enum.TryParse(arg, out KeyCode key):
                Input.keyDown = key;
                Frame();
                return;
            // The guard covers all three words: press sets down and held, drag only held, release
            // only up; Frame clears them afterwards, so a drag over several frames needs one drag
            // line each.
            case "press" or "drag" or "release" when numbers.Length == 2 && !numbers.Any(float.IsNaN):
                Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
                Input.mouseDown = words[0] == "press";
                Input.mouseHeld = words[0] != "release";
                Input.mouseUp = words[0] == "release";
                Frame();
                return;
            // Frames run until Time.time reaches the end: from 0, "wait 0.1" runs two frames, to
            // 0.125, and "wait 0" runs none.
            case "wait" when numbers.Length == 1 && numbers[0] >= 0:
                float end = Time.time + numbers[0];
                while (Time.time < end) Frame();
                return;
            // n indexes the catalogue in App's order and is accepted only once App lists projects.
            case "play" when int.TryParse(arg, out int n) && App.GetProjects() is string[] ids && n >= 0 && n < ids.Length:
                App.Play(ids[n]);
                FullScreen_Manager.instance.Show(true);
                Frame();
                return;
            case "show" when arg == "":
                // Only active tiles are listed, since the tag lookup skips inactive objects; show
                // NAME below also finds inactive ones.
                Console.WriteLine("tiles: " + string.Join(", ", GameObject.FindGameObjectsWithTag("Clone0").Select(o => o.name)));
                return;
            case "show" when Get(arg) != null:
                Console.WriteLine(Describe(Get(arg)));
                return;
        }
        // Also reached when a guard fails, as with "wait -1", "play 99" or a key that does not
        // parse.
        Console.WriteLine("unknown command or name: " + line);
    }

    static string Describe(GameObject obj)
    {
        var t = obj.transform;
        var parts = new List<string> { $"{obj.name}: active {obj.activeSelf}, in hierarchy {obj.activeInHierarchy}",
            $"position {t.position}", $"rotation {t.eulerAngles}", $"scale {t.localScale}" };
        if (obj.GetComponent<Text>() is Text text) parts.Add("text " + text.text);
        if (obj.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI tmp) parts.Add("text " + tmp.text);
        if (obj.GetComponent<RawImage>() is RawImage raw) parts.Add("texture " + raw.texture?.name);
        if (obj.GetComponent<Renderer>() is Renderer rend) parts.Add("texture " + rend.material.mainTexture?.name);
        if (obj.GetComponent<Canvas>() is Canvas canvas) parts.Add("render mode " + canvas.renderMode);
        if (obj.GetComponent<Button>() is Button b) parts.Add("interactable " + b.interactable);
        if (obj.GetComponent<Image>() is Image image) parts.Add("enabled " + image.enabled);
        if (obj.GetComponent<AudioSource>() is AudioSource audio) parts.Add("playing " + audio.isPlaying);
        return string.Join(", ", parts);
    }
}

/// <summary>
/// The part that the SDK template's gallery browser plays: once App is initialized it gives each
/// catalogue project a tile, and shows Sportscategory while AppController is in the menu state;
/// whenever ReInitialized.refresh is set it hands every tile its project, reading the catalogue
/// anew after the first time.
/// </summary>
public class Gallery : MonoBehaviour
{
    public GameObject content, loading;
    public Sportscategory sports;
    public Button play;
    public Image menaimage;
    public Button[] menuButtons;
    /// <summary>
    /// Null until App lists projects, then one tile per project, made once and never rebuilt.
    /// </summary>
    List<ProjectButton> tiles;
    /// <summary>
    /// Set only by Tile(11), so only when the catalogue has at least twelve projects.
    /// </summary>
    LoadFeat feature;
    /// <summary>
    /// False until the first refresh is handled; that first refresh keeps the catalogue already
    /// read.
    /// </summary>
    bool refreshed;

    void Update()
    {
        // Tiles take only their index here; their ids are handed over at the next refresh below.
        if (tiles == null && App.GetProjects() != null)
            tiles = App.GetProjects().Select((id, i) => Tile(i)).ToList();
        if (AppController.instance.state == "Menu")
            sports.Show(true);
        if (tiles == null || !ReInitialized.instance.refresh) return;
        if (refreshed)
            App.Initialize((success, error) => { if (success) App.DownloadAllTextures((ok, e) => { }); }, true, false);
        refreshed = true;
        string[] ids = App.GetProjects();
        // Tile i takes id i, so the catalogue must still hold at least as many ids as there are
        // tiles.
        for (int i = 0; i < tiles.Count; i++) tiles[i].SetProjectId(ids[i]);
        feature.SetProjectId(ids[11]);
        // Cleared last, so a throw above leaves the refresh pending and the next frame tries
        // again.
        ReInitialized.instance.refresh = false;
    }

    ProjectButton Tile(int i)
    {
        // Each tile gets this name plus its index and the tag Clone0 that show lists; its children
        // have the same names in every tile, so Get needs PARENT/NAME for them.
        var project = Scene.Add<ProjectButton>("Video_Project_Template(Clone)" + i, content, true);
        var tile = project.gameObject;
        tile.tag = "Clone0";
        project.LoadingApp = loading;
        project.PlayButton = play;
        project.Menaimage = menaimage;
        project.textTitle = Scene.Add<TextMeshProUGUI>("textTitle", tile, true);
        project.textDuration = Scene.Add<TextMeshProUGUI>("textDuration", tile, true);
        project.videoThumbnail = Scene.Add<RawImage>("videoThumbnail", tile, true);
        project.buttonOpenVideo = Scene.Add<Button>("buttonOpenVideo", tile, true);
        Scene.Add<Button>("ClearConfirmPressed", tile, true).onClick.AddListener(project.ClearConfirmPressed);
        var b = menuButtons;
        (project.btn1, project.btn2, project.btn3, project.btn4, project.btn5, project.btn6) = (b[0], b[1], b[2], b[3], b[4], b[5]);
        (project.btn7, project.btn8, project.btn9, project.btn10, project.btn11, project.btn12) = (b[6], b[7], b[8], b[9], b[10], b[11]);
        // Only tile 11, the twelfth, carries the LoadFeat, which gets the same project as that
        // tile.
        if (i == 11)
        {
            feature = Scene.Add<LoadFeat>("LoadFeat", tile, true);
            feature.videoThumbnail = Scene.Add<RawImage>("videoThumbnail", feature.gameObject, true);
            feature.buttonOpenVideo = Scene.Add<Button>("buttonOpenVideo", feature.gameObject, true);
        }
        return project;
    }
}
