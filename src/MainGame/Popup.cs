using BrinoVex;

namespace MainGame
{
    /// <summary>
    /// A view opened over the others and destroyed when closed.
    /// </summary>
    public class Popup : AView
    {
        public void Open()
        {
            gameObject.SetActive(true);
        }

        public void Close()
        {
            Destroy();
        }
    }
}
