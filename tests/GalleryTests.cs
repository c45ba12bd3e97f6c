/*
 * Drives a shared scene from outside and checks the result. Each test calls Scene.Build and then
 * passes text commands to Scene.Run: click, wait, press, drag, release, key and play. It then
 * reads game objects back by slash-separated name and checks state on singletons such as
 * AppController, App and the input modules. Console output is captured around each build or batch
 * of commands, so tests can look for printed messages or for any "Exception". The stub server
 * folder is named through GALLERY_SERVER, which must be set before Build because the catalogue and
 * thumbnails are read from there at start-up.
 */
using System;
using System.IO;
using System.Linq;
using Headjack;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene is static, as the engine's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor below runs before every test and
/// puts GALLERY_SERVER back even after a test has pointed it elsewhere.
/// </summary>
public class GalleryTests
{
    /// <summary>
    /// Resolved from the test output folder. With a usual bin/&lt;config&gt;/&lt;framework&gt;/
    /// layout, four levels up reaches the folder that holds the test project, and stubs/server sits
    /// beside it.
    /// </summary>
    static readonly string server = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/server"));
    /// <summary>
    /// Tile indices shown right after start-up, kept in ascending order because ActiveTiles returns
    /// ascending indices and Assert.Equal compares the sequences in order.
    /// </summary>
    static readonly int[] menuTiles = { 11, 12, 13, 60, 61, 62, 69, 70, 71, 72, 73, 74 };

    public GalleryTests()
    {
        // Resets the value that CopyOfServer and the missing-catalogue test change, so each test
        // starts from the shared stub.
        Environment.SetEnvironmentVariable("GALLERY_SERVER", server);
    }

    /// <summary>Runs the action and gives back what it printed.</summary>
    static string Capture(Action action)
    {
        var output = new StringWriter();
        // Console.Out is swapped for the writer and put back in the finally block. If the action
        // throws, the exception still propagates, but later tests no longer print into this
        // writer.
        var console = Console.Out;
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>
    /// Commands run in the order given, and their output is joined into one string.
    /// </summary>
    static string Run(params string[] commands) => Capture(() => Array.ForEach(commands, Scene.Run));
    static string Build() => Capture(Scene.Build);

    static GameObject Get(string name) => Scene.Get(name);
    static bool Active(string name) => Get(name).activeInHierarchy;
    /// <summary>
    /// Clones are named by appending the index, so tile 11 is "Video_Project_Template(Clone)11",
    /// and its children are reached as ".../textTitle" and so on.
    /// </summary>
    static GameObject Tile(int i) => Get("Video_Project_Template(Clone)" + i);
    /// <summary>
    /// Checks indices 0 to 80, one for each of the 81 catalogue projects, and returns the visible
    /// ones in ascending order.
    /// </summary>
    static int[] ActiveTiles() => Enumerable.Range(0, 81).Where(i => Tile(i).activeInHierarchy).ToArray();
    static T Part<T>(string name) => Get(name).GetComponent<T>();
    static Vector3 Angles(string name) => Get(name).transform.eulerAngles;
    static RenderMode Mode(string name) => Part<Canvas>(name).renderMode;

    static string CopyOfServer()
    {
        // Copies only the top-level files of the stub into a fresh temp folder. It then points
        // GALLERY_SERVER there, so a test can rewrite the catalogue or a thumbnail without
        // touching the shared stub. It must be called before Build.
        string folder = Directory.CreateTempSubdirectory().FullName;
        foreach (var file in Directory.GetFiles(server)) File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
        Environment.SetEnvironmentVariable("GALLERY_SERVER", folder);
        return folder;
    }

    [Fact]
    public void StartUpLoadsTheCatalogueAndHidesTheCategoryTiles()
    {
        string output = Build();

        Assert.Equal("Menu", AppController.instance.state);
        Assert.Equal(81, App.GetProjects().Length);
        // Every project gets one tile clone tagged "Clone0".
        Assert.Equal(81, Engine.objects.Count(o => o.tag == "Clone0"));
        // Only the twelve menu tiles are visible, and the category tiles start hidden.
        Assert.Equal(menuTiles, ActiveTiles());
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void TileShowsItsProjectOpensItsDetailsAndSwapsInTheWideImage()
    {
        Build();
        Assert.Equal("Formula 1", Part<TextMeshProUGUI>("Video_Project_Template(Clone)11/textTitle").text);
        Assert.Equal("07:40", Part<TextMeshProUGUI>("Video_Project_Template(Clone)11/textDuration").text);
        var thumbnail = Part<RawImage>("Video_Project_Template(Clone)11/videoThumbnail");
        Assert.Equal("v11", thumbnail.texture.name);
        Assert.Equal(FilterMode.Trilinear, thumbnail.texture.filterMode);
        // Tile 12 gets no thumbnail texture, so not every tile is filled in.
        Assert.Null(Part<RawImage>("Video_Project_Template(Clone)12/videoThumbnail").texture);

        Run("click Video_Project_Template(Clone)11/buttonOpenVideo");
        Assert.Equal("VideoDetails", AppController.instance.state);
        Assert.Equal("v11", AppController.instance.projectId);
        // Opening a tile sets confirmPressed, and the tile's own ClearConfirmPressed button resets
        // it.
        Assert.True(VRUIInputModule.instance.confirmPressed);
        Run("click Video_Project_Template(Clone)11/ClearConfirmPressed");
        Assert.False(VRUIInputModule.instance.confirmPressed);

        // The same RawImage reference is read again, so this checks that its texture was replaced
        // in place by the "_wide" variant.
        Run("click SportButton");
        Assert.Equal("v11_wide", thumbnail.texture.name);

        // Until loading finishes, play stays disabled and Menaimage covers the screen. Twenty
        // seconds of scene time hides LoadingApp and reverses both.
        Assert.False(Part<Button>("PlayButton").interactable);
        Assert.True(Part<Image>("Menaimage").enabled);
        Run("wait 20");
        Assert.False(Active("LoadingApp"));
        Assert.True(Part<Button>("PlayButton").interactable);
        Assert.False(Part<Image>("Menaimage").enabled);
    }

    [Fact]
    public void FeaturedItemShowsTileElevenAndOpensItsDetails()
    {
        Build();
        // The one-second wait lets the featured item fill in before its button is clicked.
        string output = Run("wait 1", "click LoadFeat/buttonOpenVideo");

        Assert.Equal("v11", Part<RawImage>("LoadFeat/videoThumbnail").texture.name);
        Assert.Equal("VideoDetails", AppController.instance.state);
        Assert.Equal("v11", AppController.instance.projectId);
        Assert.DoesNotContain("Exception", output);
    }

    /// <summary>
    /// Each row gives the category button, its back button, whether GeometryManager is visible
    /// after going back, and the tiles the category reveals.
    /// </summary>
    [Theory]
    [InlineData("SportButton", "BackSport", false, new[] { 6, 9, 10, 49, 50, 51 })]
    [InlineData("MusicB1", "BackMusic", false, new[] { 2, 58, 59 })]
    [InlineData("TravleB1", "BackTravle", false, new[] { 1, 38, 39, 40, 41, 42 })]
    [InlineData("Animalbtn", "BackAnimal", true, new[] { 14, 15, 25, 26, 33, 36 })]
    [InlineData("Aviation", "BackAviation", true, new[] { 16, 17, 18, 19, 20, 37 })]
    [InlineData("WaterUnder", "BackWaterUnder", true, new[] { 21, 22, 23, 24 })]
    [InlineData("Cities", "BackCities", true, new[] { 63, 64, 65, 66, 67, 68 })]
    [InlineData("Adventure", "BackAdventure", true, new[] { 43, 44, 45, 46, 47, 48 })]
    [InlineData("Entertainment", "BackEntertainment", true, new[] { 52, 53, 54, 55, 56, 57 })]
    [InlineData("TravB1", "BackTravB1", true, new[] { 75, 76, 77, 78, 79, 80 })]
    [InlineData("Formula", "BackForm1", true, new[] { 11 })]
    public void CategoryShowsExactlyItsTilesAndItsBackRestoresTheMenu(string show, string back, bool geometry, int[] tiles)
    {
        Build();
        string output = Run("click " + show);
        // Union followed by OrderBy matches the ascending order of ActiveTiles. For Formula, tile
        // 11 is already a menu tile, so the visible set is unchanged.
        Assert.Equal(menuTiles.Union(tiles).OrderBy(i => i), ActiveTiles());
        Assert.False(Active("Menu2"));
        Assert.True(Active(back));

        output += Run("click " + back);
        // Going back hides the category's tiles even where they are also menu tiles. After
        // Formula, the menu shows every menu tile except 11. Except keeps menuTiles' ascending
        // order.
        Assert.Equal(menuTiles.Except(tiles), ActiveTiles());
        Assert.True(Active("Menu2"));
        Assert.True(Active("Geodesic"));
        // Sport, Music and Travle leave GeometryManager hidden, and every other category shows it.
        Assert.Equal(geometry, Active("GeometryManager"));
        Assert.False(Active(back));
        Assert.DoesNotContain("Exception", output);
    }

    [Theory]
    [InlineData("CopaAmerica", "BackCopa", 6)]
    [InlineData("Kittcat", "BackKittcat", 14)]
    [InlineData("Em777", "BackEm777", 20)]
    [InlineData("Torifars", "BackTorifars", 1)]
    [InlineData("Advegru", "BackAdvegru", 46)]
    public void FeaturedViewShowsItsTileAndTurnsThePanels(string show, string back, int tile)
    {
        Build();
        string output = Run("click " + show);
        Assert.True(Tile(tile).activeInHierarchy);
        // A featured view turns both panels to y = 60, and its back button returns them to 0.
        Assert.Equal(60, Angles("MenaApp").y);
        Assert.Equal(60, Angles("VideoDetails").y);

        output += Run("click " + back);
        Assert.False(Tile(tile).activeInHierarchy);
        Assert.Equal(0, Angles("MenaApp").y);
        Assert.Equal(0, Angles("VideoDetails").y);
        Assert.True(Active("Menu2"));
        Assert.DoesNotContain("Exception", output);
    }

    /// <summary>
    /// Flat-screen mode is reached either by the on-screen button or by a press at screen point
    /// 1700, 50. Both routes must give the same canvas setup.
    /// </summary>
    [Theory]
    [InlineData("click BtnTOOD")]
    [InlineData("press 1700 50")]
    public void FlatScreenModeTurnsTheCanvasesToTheCamera(string command)
    {
        Build();
        Run(command);

        foreach (var canvas in new[] { "Canvas2D", "ExitMenaVR", "CanvasVideo" })
            Assert.Equal(RenderMode.ScreenSpaceCamera, Mode(canvas));
        Assert.Equal(270, Angles("RotationExit").z);
        Assert.False(Active("Button2D"));
        Assert.False(Active("CustomCursor"));
        Assert.False(Active("Play_Details"));
        Assert.True(Active("ButtonIVR"));
        Assert.True(Active("Play_Detail2D"));
        Assert.False(App.cameraVR);
        Assert.False(VrInputModule.instance.enabled);
        // In flat mode the video controller is moved off to x = 1150.
        Assert.Equal(new Vector3(1150, 0, 0), Get("VideoControler").transform.position);
        // Only the on-screen button turns itself off and hides the eye raycaster.
        Assert.Equal(command.StartsWith("click"), Icon2D1.instance.enabled);
        Assert.Equal(command.StartsWith("click"), Active("EyeRaycaster"));
    }

    [Fact]
    public void HeadsetModeBringsBackTheWorldSpaceInterface()
    {
        Build();
        // Goes to flat mode, then to overlay with Escape, then back to the headset, so the headset
        // layout must be restored from the overlay state.
        Run("click BtnTOOD", "key Escape", "click BtnTOOVR");

        Assert.Equal(RenderMode.WorldSpace, Mode("ExitMenaVR"));
        Assert.Equal(RenderMode.WorldSpace, Mode("CanvasVideo"));
        Assert.Equal(new Vector3(0, 0, 45), Get("ExitMenaVR").transform.position);
        Assert.Equal(new Vector3(0.6f, 0.6f, 0.6f), Get("ExitMenaVR").transform.localScale);
        Assert.Equal(new Vector2(20, 20), Part<RectTransform>("ExitMenaVR").sizeDelta);
        Assert.Equal(new Vector3(0, -5, 35), Get("CanvasVideo").transform.position);
        Assert.Equal(new Vector2(100, 100), Part<RectTransform>("CanvasVideo").sizeDelta);
        Assert.Equal(new Vector3(0.05f, 0.05f, 0.05f), Get("CanvasVideo").transform.localScale);
        Assert.Equal(new Vector3(2.645f, 2.645f, 2.645f), Get("Button2D").transform.localScale);
        Assert.Equal(new Vector3(0, 0, 0), Get("VideoControler").transform.position);
        Assert.Equal(new Vector3(1, 1, 1), Get("VideoControler").transform.localScale);
        Assert.Equal(0, Angles("RotationExit").z);
        foreach (var shown in new[] { "BackX", "Button2D", "BtnTOOD", "EyeRaycaster", "CustomCursor", "Play_Details", "Video3D" })
            Assert.True(Active(shown), shown);
        foreach (var hidden in new[] { "ButtonIVR", "Play_Detail2D", "Video2D" })
            Assert.False(Active(hidden), hidden);
        Assert.True(App.cameraVR);
        Assert.True(VrInputModule.instance.enabled);
    }

    [Fact]
    public void BackKeyGoesToOverlayAndBackButtonClosesTheVideo()
    {
        Build();
        // Escape switches the canvases to ScreenSpaceOverlay, not to the camera mode used by flat
        // screen.
        Run("key Escape");
        foreach (var canvas in new[] { "Canvas2D", "ExitMenaVR", "CanvasVideo" })
            Assert.Equal(RenderMode.ScreenSpaceOverlay, Mode(canvas));
        Assert.Equal(270, Angles("RotationExit").z);
        Assert.True(Part<AudioSource>("BackAudio").isPlaying);
        Assert.False(Active("BackX"));
        Assert.False(Active("EyeRaycaster"));
        Assert.Equal(new Vector3(2, 2, 1), Get("VideoControler").transform.localScale);
        // Escape is handled in the scene instead of closing the app.
        Assert.False(UnityEngine.Input.backButtonLeavesApp);

        // The back button closes a playing video and brings back the sphere menu.
        Run("play 11", "click BackButton");
        Assert.False(Active("VideoControler"));
        Assert.True(Active("SphereChange"));

        // After returning to the app and replaying, one second of scene time is enough for the
        // controller to reappear.
        Run("click BackToApp", "play 11", "wait 1");
        Assert.True(Active("VideoControler"));
    }

    [Fact]
    public void VideoControlsShowTimeSeekPauseAndGoBack()
    {
        Build();
        Run("play 6", "wait 2");
        // Project 6 shows elapsed time alone as m:ss. Project 11 shows mm:ss against its 07:40
        // length. The regex accepts any single seconds digit because the playback start is not
        // pinned.
        Assert.Matches(@"^0:0\d$", Part<Text>("CurrentTime").text);
        Run("play 11", "wait 3");
        Assert.Matches(@"^00:0\d / 07:40$", Part<Text>("CurrentTime").text);

        // Dragging from x = 300 to x = 400 puts the bar at 0.75 while the press is held. The
        // player seeks only on release, which the next check confirms to two decimal places.
        Run("press 300 100", "drag 400 100");
        Assert.Equal(0.75f, Get("progressBar").transform.localScale.x, 3);
        Run("release 400 100");
        Assert.Equal(0.75f, App.Player.Seek, 2);

        Assert.False(Active("2DControlls"));
        // A tap shows the 2D controls. They are still visible 2.5 s later and gone by 3.5 s, so
        // they hide somewhere between those times.
        Run("press 700 500", "release 700 500");
        Assert.True(Active("2DControlls"));
        Run("wait 2.5");
        Assert.True(Active("2DControlls"));
        Run("wait 1");
        Assert.False(Active("2DControlls"));

        Run("press 700 500", "release 700 500", "click pauseResume");
        Assert.Equal("pause", Part<RawImage>("playpauseRaw").texture.name);
        // While paused the position must not move, and after resuming it must have advanced past
        // the paused value.
        long paused = App.Player.SeekMs;
        Run("wait 1");
        Assert.Equal(paused, App.Player.SeekMs);
        Run("click pauseResume", "wait 1");
        Assert.Equal("play", Part<RawImage>("playpauseRaw").texture.name);
        Assert.True(App.Player.SeekMs > paused);

        // Leaving the video restarts both the menu and sphere audio.
        Run("click back");
        Assert.False(Active("VideoControler"));
        Assert.True(Active("SphereChange"));
        Assert.True(Part<AudioSource>("MenuAudio").isPlaying);
        Assert.True(Part<AudioSource>("SphereAudio").isPlaying);
    }

    [Fact]
    public void LicenceDialogShowsThePagesAndOkOpensTheLicence()
    {
        Build();
        Run("click LicenClick");
        Assert.True(Active("LicenseCopyright"));
        Assert.True(Active("Copyobj"));
        Assert.False(Active("Privobj"));
        foreach (var panel in new[] { "Featured", "SubM1", "StarAp_2D" }) Assert.False(Active(panel));
        Run("click PrivClick");
        Assert.True(Active("Privobj"));
        Assert.False(Active("Copyobj"));

        // The dialog is opened twice. Only OK prints the licence URL, and both buttons close the
        // dialog and bring back the three panels.
        foreach (var (button, url) in new[] { ("OkClick", true), ("cancelClick", false) })
        {
            string output = Run("click LicenClick", "click " + button);
            Assert.Equal(url, output.Contains("OpenURL: https://creativecommons.org/licenses/by/3.0/legalcode"));
            Assert.False(Active("LicenseCopyright"));
            Assert.False(Active("Privobj"));
            Assert.False(Active("Copyobj"));
            foreach (var panel in new[] { "Featured", "SubM1", "StarAp_2D" }) Assert.True(Active(panel));
        }
    }

    [Fact]
    public void HintsHideTheirCanvasesOnTime()
    {
        Build();
        // Times add up from start-up: AfterCanvas hides at 10 s, LoadingApp gives way to Iconload
        // at 20 s, MoveCanvas hides at 25 s and IconloadCanvas at 40 s. Each one is checked 0.25 s
        // before and at its time.
        Run("wait 9.75");
        Assert.True(Active("AfterCanvas"));
        Run("wait 0.25");
        Assert.False(Active("AfterCanvas"));

        Run("wait 9.75");
        Assert.True(Active("LoadingApp"));
        Assert.False(Active("Iconload"));
        Run("wait 0.25");
        Assert.False(Active("LoadingApp"));
        Assert.True(Active("Iconload"));
        Assert.True(Active("IconMove"));

        Run("wait 4.75");
        Assert.True(Active("MoveCanvas"));
        Run("wait 0.25");
        Assert.False(Active("MoveCanvas"));

        Run("wait 14.75");
        Assert.True(Active("IconloadCanvas"));
        Run("wait 0.25");
        Assert.False(Active("IconloadCanvas"));
    }

    [Fact]
    public void HintHiddenBeforeItsTimeKeepsItsCanvasAndIconOnScreenHidesAtOnce()
    {
        Build();
        // Turning off AfterSeconds before 10 s stops AfterCanvas from hiding, and IconloadCanvas
        // stays up past 40 s as well.
        Get("AfterSeconds").SetActive(false);
        Run("wait 20.25");
        Assert.True(Active("AfterCanvas"));
        Assert.True(Active("IconloadCanvas"));

        Get("IconOnScreen").SetActive(true);
        // One frame is enough for IconOnScreen's activation to hide the canvas.
        Scene.Frame();
        Assert.False(Active("IconloadCanvas"));
    }

    [Fact]
    public void SwipedTextureFollowsTheClockAndWraps()
    {
        Build();
        var renderer = Part<Renderer>("SwipedTime");
        // At 0.625 s the second texture shows, and at 1.625 s the cycle has wrapped back to the
        // first.
        Run("wait 0.625");
        Assert.Equal("swipe2", renderer.material.mainTexture.name);
        Run("wait 1");
        Assert.Equal("swipe1", renderer.material.mainTexture.name);
    }

    [Fact]
    public void FloorHidesAndComesBack()
    {
        Build();
        Run("click HideFloor");
        Assert.False(Active("Floor"));
        Run("click UnhideFloor");
        Assert.True(Active("Floor"));
    }

    [Fact]
    public void PageListCollectsTaggedPagesAndFollowsContent()
    {
        Build();
        // Tagged pages are collected in order as Page1 and Page2.
        Assert.Equal(new[] { "Page1", "Page2" }, AnimalList.instance.PageTemplate.Select(p => p.name));
        Get("Content").SetActive(false);
        Scene.Frame();
        // Template follows Content's active state frame by frame: it is null while Content is
        // inactive and the same object once it is active again.
        Assert.Null(AnimalList.instance.Template);
        Get("Content").SetActive(true);
        Scene.Frame();
        Assert.Same(Get("Content"), AnimalList.instance.Template);
    }

    [Fact]
    public void DownloadsOnceAndUpdatesBringNewTitles()
    {
        // A copy is needed because the catalogue is rewritten below.
        string folder = CopyOfServer();
        Build();
        // The first download of v11 succeeds, a repeat returns false, and an unknown id returns
        // false.
        Assert.True(ReInitialized.instance.DownloadIfPossible("v11"));
        Assert.False(ReInitialized.instance.DownloadIfPossible("v11"));
        Assert.False(ReInitialized.instance.DownloadIfPossible("nothing"));

        string catalogue = Path.Combine(folder, "catalogue.txt");
        File.WriteAllText(catalogue, File.ReadAllText(catalogue).Replace("Formula 1", "Formula One"));
        // Time passing alone does not reread the catalogue. Only CheckForUpdates brings the new
        // title, and the tile keeps its thumbnail.
        Run("wait 1");
        var title = Part<TextMeshProUGUI>("Video_Project_Template(Clone)11/textTitle");
        Assert.Equal("Formula 1", title.text);
        Run("click CheckForUpdates");
        Assert.Equal("Formula One", title.text);
        Assert.Equal("v11", Part<RawImage>("Video_Project_Template(Clone)11/videoThumbnail").texture.name);
    }

    [Fact]
    public void PanelsHiddenOnWakingComeBackWithShow()
    {
        Build();
        var panels = new (string name, Action show)[] {
            ("Featured", () => Featured.instance.Show(true)),
            ("GeometryManager", () => GeometryManager.instance.Show(true)),
            ("LicenseCopyright", () => LicenseCopyright.instance.Show(true)),
            ("Iconload", () => Iconload.instance.Show(true)),
            ("UIbuttonicon", () => UIbuttonicon.instance.Show(true)) };
        foreach (var (name, show) in panels)
        {
            // Each panel starts hidden after Build and becomes visible only through its
            // Show(true).
            Assert.False(Active(name), name);
            show();
            Assert.True(Active(name), name);
        }
    }

    [Fact]
    public void MissingCatalogueAsksForAConnectionAndMakesNoTiles()
    {
        // A folder that does not exist under the temp path leaves the catalogue unreadable.
        Environment.SetEnvironmentVariable("GALLERY_SERVER", Path.Combine(Path.GetTempPath(), "no-such-server"));
        string output = Build();
        Assert.Contains("Message: Internet Connection required when first launching app", output);
        Assert.DoesNotContain(Engine.objects, o => o.tag == "Clone0");
    }

    [Fact]
    public void UnreadableThumbnailReportsTheFailure()
    {
        string folder = CopyOfServer();
        // Replacing v14.png with text makes its thumbnail fail to load, and the printed message
        // names the file.
        File.WriteAllText(Path.Combine(folder, "v14.png"), "not an image");
        string output = Build();
        Assert.Contains("Message: (Down)Loading project thumbnails failed: v14.png", output);
    }
}
