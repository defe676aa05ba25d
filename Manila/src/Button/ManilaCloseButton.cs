/*
 * Button whose normal image is the close resource and whose click image is the closeinv resource.
 */
namespace Manila.Button
{
    /// <summary>
    /// Close button.
    /// </summary>
    public class ManilaCloseButton : ManilaButton
    {
        public ManilaCloseButton()
        {
            base.NormalBitmap =
               Properties.Resource.close;
            base.ClickBitmap =
               Properties.Resource.closeinv;
        }
    }
}
