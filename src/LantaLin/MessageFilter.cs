using System.Windows.Forms;

namespace LantaLin
{
    class MessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;

        public bool PreFilterMessage(ref Message WM)
        {
            // The low 16 bits of WParam hold the virtual-key code. Returning true drops
            // PrintScreen key messages after the clipboard is cleared.
            int lowWM = (int)(WM.WParam.ToInt64() & 0xffff);
            if (lowWM == (int)Keys.PrintScreen && (WM.Msg == WM_KEYDOWN || WM.Msg == WM_KEYUP || WM.Msg == WM_SYSKEYDOWN || WM.Msg == WM_SYSKEYUP))
            {
                Clipboard.Clear();
                return true;
            }
            return false;
        }
    }
}
