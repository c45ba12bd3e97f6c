/*
 * Starts the Headjack app at launch: Start puts AppController into its loading state and
 * initializes App, then on success downloads all project textures before Initialized switches to
 * the menu state.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using Headjack;

public class ReInitialized : MonoBehaviour
{
    public static ReInitialized instance;
    public string videoProjectId;
    public RawImage videoThumbnail;

    public bool refresh = true;
    void Awake()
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
        instance = this;

        AppController.instance.EnterLoadingAppState();

        App.Initialize(
            (success, e) =>
            {
                if (success)
                {
                    App.DownloadAllTextures(Initialized);
                }
                else
                {
                    // No other state is entered on this path, so the app remains in the loading
                    // state with only this message shown.
                    App.ShowMessage("Internet Connection required when first launching app");
                }
            },
            true, false);
    }

    void Initialized(bool success, string error)
    {
        if (!success)
        {
            App.ShowMessage("(Down)Loading project thumbnails failed: " + error, 5);
            // Returning here likewise leaves the loading state active instead of entering the
            // menu.
            return;
        }
        AppController.instance.EnterMenuState();
    }

    public void CheckForUpdates()
    {
        refresh = true;
    }

    /// <summary>
    /// Returns true when a download was started for ProjectId, and false without downloading when
    /// App reports the project cannot be downloaded.
    /// </summary>
    public bool DownloadIfPossible(string ProjectId)
    {
        if (App.CanBeDownloaded(ProjectId))
        {
            App.Download(ProjectId);
            return true;
        }
        return false;
    }

    void Update()
    {

    }

}
