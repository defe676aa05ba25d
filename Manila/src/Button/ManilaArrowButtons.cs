/*
 * Two ManilaButton subclasses that only pick their bitmaps: each constructor sets a normal image,
 * which shows at once, and an image that is swapped in while the mouse is pressed.
 */
namespace Manila.Button
{
    public class ManilaNextButton : ManilaButton
    {
        public ManilaNextButton()
            : base()
        {
            this.NormalBitmap = Manila.Properties.Resource.next;
            this.ClickBitmap = Manila.Properties.Resource.nextinv;
        }
    }
    public class ManilaPrevButton : ManilaButton
    {
        public ManilaPrevButton()
            : base()
        {
            this.NormalBitmap = Manila.Properties.Resource.prev;
            this.ClickBitmap = Manila.Properties.Resource.previnv;
        }

    }

}
