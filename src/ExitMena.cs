    /*
     * Registers itself as the static instance in Awake so other code can show or hide its
     * GameObject through Show.
     */
    using UnityEngine;
    using UnityEngine.UI;
    public class ExitMena : MonoBehaviour
    {
        public static ExitMena instance = null;
        public void Awake()
        {
            instance = this;
        }

        public void Show(bool visibility = true)
        {
            gameObject.SetActive(visibility);
        }
    }
