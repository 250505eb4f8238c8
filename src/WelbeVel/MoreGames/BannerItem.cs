/*
 * Holds the UI references of one game entry; clicking it opens GameURL in the browser or store,
 * with bundleID kept hidden from the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.MoreGames
{
    public class BannerItem : MonoBehaviour
    {
        public string GameURL;

        public Text NameField;

        public RawImage Face;

        public RawImage Icon;
        public Text MessageText;
        public Image InstallButtonImage;
        public Text InstallButtonText;

        [HideInInspector]
        public string bundleID;

        public void OnClicked()
        {
            Application.OpenURL(GameURL);
        }
    }
}
