/*
 * Fills one project entry from Headjack app data and keeps its play button in step with a loading
 * indicator. SetProjectId stores the id, sets title, duration and thumbnail, wires the open button
 * to the video-details state and the numbered buttons to a thumbnail reload, then shows the entry.
 * Update checks LoadingApp every frame to lock or unlock PlayButton.
 */
using TMPro;
using Headjack;
using UnityEngine;
using UnityEngine.UI;

public class ProjectButton : MonoBehaviour
{
    public static ProjectButton instance;

    [Header("To Active PlayButton2D")]
    public GameObject LoadingApp;
    public Button PlayButton;
    public Image Menaimage;

    [Space]
    public TextMeshProUGUI textTitle;
    public TextMeshProUGUI textDuration;
    public RawImage videoThumbnail;

    public Button buttonOpenVideo;

    public Button btn1;
    public Button btn2;
    public Button btn3;
    public Button btn4;
    public Button btn5;
    public Button btn6;
    public Button btn7;
    public Button btn8;
    public Button btn9;
    public Button btn10;
    public Button btn11;
    public Button btn12;
    public string videoProjectId;

    public bool refresh = true;
    
    public void SetProjectId(string _projectId)
    {   
        // Only the open button's listeners are cleared, so repeated calls add DownTEXTProject to
        // btn1–btn12 again and each click then runs it once per call.
        buttonOpenVideo.onClick.RemoveAllListeners();
        videoProjectId = _projectId;

        textTitle.text = Headjack.App.GetTitle(videoProjectId);

        Headjack.App.VideoMetadata metadata = Headjack.App.GetVideoMetadata(videoProjectId);
        // With no metadata, the duration text is cleared.
        if (metadata != null)
            textDuration.text = metadata.DurationMMSS;
        else
            textDuration.text = "";

        Texture tx = Headjack.App.GetImage(videoProjectId, false);
        videoThumbnail.texture = tx;
        // GetImage may return null, so the filter mode is set only when a texture exists.
        if (tx != null)
            videoThumbnail.texture.filterMode = FilterMode.Trilinear;

        buttonOpenVideo.onClick.AddListener(ShowVideoDetails); //Method call where you want to swith screens
        btn1.onClick.AddListener(DownTEXTProject);
        btn2.onClick.AddListener(DownTEXTProject);
        btn3.onClick.AddListener(DownTEXTProject);
        btn4.onClick.AddListener(DownTEXTProject);
        btn5.onClick.AddListener(DownTEXTProject);
        btn6.onClick.AddListener(DownTEXTProject);
        btn7.onClick.AddListener(DownTEXTProject);
        btn8.onClick.AddListener(DownTEXTProject);
        btn9.onClick.AddListener(DownTEXTProject);
        btn10.onClick.AddListener(DownTEXTProject);
        btn11.onClick.AddListener(DownTEXTProject);
        btn12.onClick.AddListener(DownTEXTProject);

        gameObject.SetActive(true);
        refresh = false;
    }   
    private void Update()
    {
        // When loading ends, the menu image is also disabled; nothing here re-enables it if
        // loading becomes active again.
        if (LoadingApp.activeSelf == true)
        {
            PlayButton.interactable = false;
        }
        else if (LoadingApp.activeSelf == false)
        {
            PlayButton.interactable = true;
            Menaimage.enabled=false;
        }
    }
    public void ShowVideoDetails()
    {
        // Uses the id stored by SetProjectId, so that must run first.
        AppController.instance.EnterVideoDetailsState(videoProjectId);
    }

    public void DownTEXTProject()
    {
        // Same lookup as in SetProjectId but with true as the second argument; the result is
        // assigned with no null check or filter mode.
        Texture2D tx = Headjack.App.GetImage(videoProjectId, true);
        videoThumbnail.texture = tx;
    }

    
    public void ClearConfirmPressed()
    {
        VRUIInputModule.instance.confirmPressed = false;
    }
}
