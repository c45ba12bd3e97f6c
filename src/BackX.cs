/*
 * Handles the Escape key, which Unity also raises for the Android back button, by switching the
 * scene from its VR layout to a 2D screen layout and then hiding its own object. Awake publishes
 * the component through the static instance, and Update also reaches EyeRaycaster.instance and
 * VrInputModule.instance. BackToApp and BackButton set or clear the Headjack back-press flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackX : MonoBehaviour
{
	public static BackX instance = null;

	bool Play_Detail;
	public AudioSource audiosource;

	public Canvas ToodButon;
	public GameObject RotationExit;

	public GameObject UIButton;
	[Space]
	[Header("Texture")]
	public Texture2D TextureIcon;
	[Header("Hide UnHide Button")]
	public GameObject Button2D;
	public GameObject ButtonIVR;
	public GameObject MoveIcon;
	
	public GameObject Play_Details;
	public GameObject Play_Detail2D;
	
	public GameObject CustomCursor;
	[Space]
	public GameObject BtnTOOD;
	public GameObject BtnTOOVR;
	[Header("CanvaseScal")]
	public Canvas Canvas2D;
	public Canvas ExitMenaVR;
	public Canvas CanvasVideo;
	public GameObject VideoControler;
	void Awake()
	{
		// Without this, the Android back button would quit the app instead of reaching the Escape
		// check in Update.
		UnityEngine.Input.backButtonLeavesApp = false;
		instance = this;
	}

	public void Show(bool visibility = true)
	{
		gameObject.SetActive(visibility);
	}
	void Start()
	{
		Play_Detail = false;
		// Assigning a GameObject to a bool uses Unity's object-to-bool conversion, so this is true
		// only when Play_Details is assigned and not destroyed, replacing the false set above.
		Play_Detail = Play_Details;
		if (ToodButon != null)
		{
			ToodButon.renderMode = RenderMode.WorldSpace;
		}
		Debug.Log("Starting up BackHandler");
	}
	public void BackToApp()
	{
		Headjack.VRInput.Back.Pressed = false;
	}
	public void BackButton()
	{
		Headjack.VRInput.Back.Pressed = true;
	}

	// Update is called once per frame
	void Update()
	{
		if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
		{
			BtnTOOD.gameObject.SetActive(false);
			BtnTOOVR.gameObject.SetActive(true);
			audiosource.Play();
			RotationExit.transform.eulerAngles = new Vector3(0f, 0f, -90f);
			EyeRaycaster.instance.Show(false);
			Button2D.SetActive(false); MoveIcon.gameObject.SetActive(true);
			ButtonIVR.SetActive(true);
			Headjack.App.SetCamera(true, false);
			CustomCursor.SetActive(false);
			VrInputModule.instance.enabled = false;
			Canvas2D.renderMode = RenderMode.ScreenSpaceOverlay;
			ExitMenaVR.renderMode = RenderMode.ScreenSpaceOverlay;
			Play_Detail2D.SetActive(true);
			Play_Details.SetActive(false);
			CanvasVideo.renderMode = RenderMode.ScreenSpaceOverlay;
			VideoControler.transform.position = new Vector3(1150, 0, 0);
			VideoControler.transform.localScale = new Vector3(2,2, 1);
			// Deactivating this object also stops its Update, so this block runs once until
			// something reactivates the object through Show.
			BackX.instance.Show(false);
		}
		if (!TextureIcon)
		{
			Debug.Log("Please assign a texture on the inspector");
			return;
		}
	}

}
