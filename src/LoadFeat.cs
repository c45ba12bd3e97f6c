/*
 * Binds a thumbnail and a button to one Headjack project: SetProjectId shows that project's image,
 * makes a click open its details through AppController, activates this object and clears refresh.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using Headjack;
using TMPro;

public class LoadFeat : MonoBehaviour
{
    public static LoadFeat instance;

    public RawImage videoThumbnail;
    public Button buttonOpenVideo;
    public GameObject Content;
    private GameObject Cars;

    public string videoProjectId;

    public bool refresh = true;

    void Awake()
    {
        instance = this;
    }

    public void SetProjectId(string _projectId)
    {

        // Dropping earlier listeners keeps repeated calls from stacking handlers, so a click opens
        // only the most recently set project.
        buttonOpenVideo.onClick.RemoveAllListeners();

        videoProjectId = _projectId;

        Texture tex = App.GetImage(videoProjectId);
        videoThumbnail.texture = tex;
        // When GetImage gives null the thumbnail is simply cleared and its filter mode is left
        // alone.
        if (tex != null)
        {
            videoThumbnail.texture.filterMode = FilterMode.Trilinear;
        }


        buttonOpenVideo.onClick.AddListener(ShowVideoDetails);


        gameObject.SetActive(true);



        refresh = false;
    }
       

    public void ShowVideoDetails()
    {
        AppController.instance.EnterVideoDetailsState(videoProjectId);
    }

 
    
    
      public void ClearConfirmPressed()
    {
        VRUIInputModule.instance.confirmPressed = false;
    }


    void LateUpdate()
    {
        Content = GameObject.Find("Video_Project_Template(Clone)11");
        Content.gameObject.SetActive(true);
    }

}
