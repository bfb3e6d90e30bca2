// Stand-in for Unity's WWW: there is no network here, so every request is done at once with an error.
namespace UnityEngine
{
    public class WWW
    {
        public string error = "no network";

        public WWW(string url) { }

        // Nothing was downloaded: the texture stays as it is.
        public void LoadImageIntoTexture(Texture2D tex) { }
    }
}
