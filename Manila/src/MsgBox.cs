using Manila.Transparent;

namespace Manila
{
    /// <summary>
    /// Base of the dialog boxes.
    /// </summary>
    public class MsgBox : FormBase
    {
    }
}
