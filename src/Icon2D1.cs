/*
 * Switches the interface from the VR layout to a flat screen layout, either through btn2D or
 * through a textured IMGUI button drawn in the lower-right corner each frame. Both paths swap the
 * mode buttons, turn RotationExit by -90 degrees around Z, call App.SetCamera(true, false),
 * disable VrInputModule, and move Canvas2D, ExitMenaVR and CanvasVideo into ScreenSpaceCamera
 * mode. IconVR.btnVR applies the opposite +90 degree turn, so alternating calls bring RotationExit
 * back to where it started. Start loads the button texture from Resources, and Update keeps
 * ToodButon's world camera on Camera.main.
 */
using Headjack;
using UnityEngine;
using UnityEngine.UI;

public class Icon2D1 : MonoBehaviour
{
    public static Icon2D1 instance;
    bool Play_Detail;
    [Header("Texture")]
    public Texture2D TextureIcon;
    [Header ("Hide UnHide Button")]
    public GameObject Button2D;
    public GameObject ButtonIVR;
    public GameObject MoveIcon;
    public GameObject Play_Details;
    public GameObject Play_Detail2D;
    public GameObject CustomCursor;
    [Space]
    public GameObject BtnTOOD;
    public GameObject BtnTOOVR;

    [Header ("CanvaseScal")]
    public Canvas Canvas2D;
    public Canvas ExitMenaVR;
    public Canvas CanvasVideo;
    public GameObject VideoControler;

    [Space]
    public Canvas ToodButon;
    public GameObject RotationExit;

    [Header ("LogImage")]
    public GameObject StartImage;
    private void Awake()
    {
        instance = this;
    }
    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Resources.Load returns null if no asset of that name exists under a Resources folder, a
        // case that btn2D's texture check later logs.
        TextureIcon =(Texture2D)Resources.Load("Swrot");
        Play_Detail = false;
        // GameObject converts to bool through Unity's null check, so the flag is true whenever
        // Play_Details is assigned and not destroyed.
        Play_Detail = Play_Details;
        if (ToodButon != null)
        {
            // World space places ToodButon in the scene, and Update supplies its camera every
            // frame.
            ToodButon.renderMode = RenderMode.WorldSpace;
        }
    }
    public void btn2D()
    {
        BtnTOOD.gameObject.SetActive(false);
        BtnTOOVR.gameObject.SetActive(true);
        // Rotate adds to the current orientation, so each call turns another -90 degrees;
        // IconVR.btnVR undoes one turn.
        RotationExit.transform.Rotate(0f, 0f, -90f);
        Button2D.SetActive(false);
        MoveIcon.gameObject.SetActive(true);
        ButtonIVR.SetActive(true);
        App.SetCamera(true, false);
        this.CustomCursor.SetActive(false);
        VrInputModule.instance.enabled = false;
        Canvas2D.renderMode=RenderMode.ScreenSpaceCamera;
        ExitMenaVR.renderMode = RenderMode.ScreenSpaceCamera;
        Play_Detail2D.SetActive(true);
        Play_Details.SetActive(false);
        CanvasVideo.renderMode = RenderMode.ScreenSpaceCamera;
        // Moves the controller to x = 1150 and doubles its X and Y scale; btnVR resets it to the
        // origin at unit scale.
        VideoControler.transform.position = new Vector3(1150f, 0f, 0f);
        VideoControler.transform.localScale = new Vector3(2f, 2f, 1);
        // The check runs last, so a missing texture only logs after the layout change has already
        // happened.
        if (!TextureIcon)
        {
            Debug.Log("Please assign a texture on the inspector");
            return;
        }
    }

    private void OnGUI()
    {
        // GUI.Button draws and tests the button in one call; for example, on a 1920 by 1080 screen
        // the 200 by 100 rect starts at x 1690, y 960, measured from the top left.
        if (GUI.Button(new Rect(Screen.width - 230, Screen.height - 120, 200, 100), TextureIcon))
        {
            BtnTOOD.gameObject.SetActive(false);
            BtnTOOVR.gameObject.SetActive(true);
            {
                RotationExit.transform.Rotate(0f, 0f, -90f);

                // Disabling this component stops OnGUI, so the button disappears after one click;
                // EyeRaycaster is also hidden here, which btn2D does not do.
                instance.enabled = false;
                EyeRaycaster.instance.Show(false);
                Button2D.SetActive(false);
                ButtonIVR.SetActive(true);
                App. SetCamera(true, false);
                this.CustomCursor.SetActive(false);
                VrInputModule.instance.enabled = false;
                Canvas2D.renderMode = RenderMode.ScreenSpaceCamera;
                ExitMenaVR.renderMode = RenderMode.ScreenSpaceCamera;
                Play_Detail2D.SetActive(true);
                Play_Details.SetActive(false);
                CanvasVideo.renderMode = RenderMode.ScreenSpaceCamera;
                VideoControler.transform.position = new Vector3(1150f, 0f, 0f);
                VideoControler.transform.localScale = new Vector3(2f, 2f, 1);
                if (!TextureIcon)
                {
                    Debug.Log("Please assign a texture on the inspector");
                    return;
                }
            }


        }
    }
    // Update is called once per frame
    void Update()
    {
        // Reassigned every frame so the canvas uses whichever camera currently carries the
        // MainCamera tag.
        if (ToodButon != null)
            ToodButon.worldCamera = Camera.main;
    }
}
