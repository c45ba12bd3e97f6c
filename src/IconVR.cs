/*
 * Restores the VR layout, reversing what Icon2D1 sets up for the flat view. btnVR shows the mode
 * and exit controls, turns RotationExit +90 degrees around Z, calls App.SetCamera(true, true), and
 * re-enables VrInputModule and the custom cursor. It also swaps Video2D for Video3D and moves
 * ExitMenaVR and CanvasVideo into world space at fixed positions along Z. Start looks up an object
 * named 2DControlls and shows it, or falls back to CustomCursor and hides that.
 */
using Headjack;
using UnityEngine;
using UnityEngine.UI;

public class IconVR : MonoBehaviour
{
    public static IconVR instance;

    [Header("Texture")]
    public Texture2D icon;
    
    [Header ("Object to Hide")]
    public GameObject Shw2D;
    public GameObject ButtonIVR;
    public GameObject Play_Details;
    public GameObject Play_Detail2D;
    public GameObject CustomCursor;
    [Space]
    public GameObject BtnTOOD;

    [Header ("CanvaseScal")]
    public Canvas Button2D;
    public Canvas ExitMenaVR;
    public Canvas CanvasVideo;
    public GameObject VideoControler;
    [Header("VideoPlayer")]
    public GameObject Video2D;
    public GameObject Video3D;
    public GameObject FullScreenOn;
    [Space]

    public GameObject RotationExit;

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
        // GameObject.Find only returns active objects, so an inactive 2DControlls counts as not
        // found.
        FullScreenOn = GameObject.Find("2DControlls");
        if(FullScreenOn == null)
        {
            // The fallback reuses CustomCursor, which btnVR activates again later.
            FullScreenOn = this.CustomCursor;
            FullScreenOn.gameObject.SetActive(false);
        }
        else
        {
            FullScreenOn.gameObject.SetActive(true);
        }

    }
    public void btnVR()
    {
        BackX.instance.Show(true);
        BtnTOOD.gameObject.SetActive(true);
        // Undoes one -90 degree turn applied by Icon2D1.
        RotationExit.transform.Rotate(0f, 0f, 90f);
        Shw2D.gameObject.SetActive(true);
        EyeRaycaster.instance.Show(true);
        Play_Detail2D.SetActive(false);
        Play_Details.SetActive(true);
        ButtonIVR.SetActive(false);
        App.SetCamera(true, true);
        this.CustomCursor.gameObject.SetActive(true);
        VrInputModule.instance.enabled = true;
        Video2D.SetActive(false);
        Video3D.gameObject.SetActive(true);
        Button2D.transform.localScale = new Vector3(2.645f, 2.645f, 2.645f);
        ExitMenaVR.transform.position = new Vector3(0, 0, 45);
        ExitMenaVR.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        // At 0.6 scale, the 20 by 20 rect covers 12 by 12 world units, 45 units ahead on Z.
        ExitMenaVR.GetComponent<RectTransform>().sizeDelta = new Vector2(20f, 20f);
        ExitMenaVR.renderMode = RenderMode.WorldSpace;
        CanvasVideo.renderMode = RenderMode.WorldSpace;
        // With a 100 by 100 rect and a scale of 0.05, the video canvas spans 5 world units, placed
        // 35 ahead and 5 down.
        CanvasVideo.transform.position = new Vector3(0f, -5f, 35);
        CanvasVideo.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, 100f);
        CanvasVideo.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
        // Resets the x = 1150 offset and the doubled scale that Icon2D1 applies.
        VideoControler.transform.position = new Vector3(0f, 0f, 0f);
        VideoControler.transform.localScale = new Vector3(1, 1, 1);



    }


    // Update is called once per frame
    void Update()
    {
       
    }
}
