using System.Windows.Forms;

namespace LantaLin
{
    class MessageFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message WM)
        {
            int lowWM = ((int)WM.WParam) & 0xffff;
            if (lowWM == 44)
            {
                Clipboard.Clear();
                return true;
            }
            return false;
        }
    }
}
