using UnityEngine;
using UnityEngine.UI;
public class LicenseCopyright : MonoBehaviour
{
    public static LicenseCopyright instance;
    public GameObject Privobj;
    public GameObject Copyobj;

    public void Awake()
    {
        instance = this;
        Show(false);
    }
    public void Show(bool visibility=true)
    {
        gameObject.SetActive(visibility);
    }

    public void LicenClick()
    {
        Featured.instance.Show(false);
        SubM1.instance.Show(false);
        instance.Show(true);
        StarAp_2D.instance.Show(false);
        Privobj.SetActive(false);
        Copyobj.SetActive(true);
    }
    public void PrivClick()
    {
        Privobj.SetActive(true);
        Copyobj.SetActive(false);
    }
    public void OkClick()
    {
        Featured.instance.Show(true);
        SubM1.instance.Show(true);
        instance.Show(false);
        Privobj.SetActive(true);
        StarAp_2D.instance.Show(true);
        Copyobj.SetActive(false);
        Privobj.SetActive(false);
        // Application.OpenURL hands the address to the platform's default handler after the panel
        // is already hidden.
        Application.OpenURL("https://creativecommons.org/licenses/by/3.0/legalcode");
        Debug.Log("The Browser should be Open");
    }
    public void cancelClick()
    {
        Featured.instance.Show(true);
        SubM1.instance.Show(true);
        instance.Show(false);
        Privobj.SetActive(true);
        StarAp_2D.instance.Show(true);
        Copyobj.SetActive(false);
        Privobj.SetActive(false);
    }
}
