using System;
using System.Windows.Forms;
using LantaLin;
using Xunit;

namespace LantaLin.Tests
{
    public class MessageFilterTests
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_COMMAND = 0x0111;

        [Fact]
        public void PrintScreenClearsClipboardOtherKeysPass()
        {
            MessageFilter filter = new MessageFilter();
            Clipboard.SetText("secret");

            Message other = Message.Create(IntPtr.Zero, WM_KEYDOWN, (IntPtr)65, IntPtr.Zero);
            Assert.False(filter.PreFilterMessage(ref other));
            Assert.Equal("secret", Clipboard.GetText());

            // Same value 44 in a non-key message must not count.
            Message command = Message.Create(IntPtr.Zero, WM_COMMAND, (IntPtr)44, IntPtr.Zero);
            Assert.False(filter.PreFilterMessage(ref command));
            Assert.Equal("secret", Clipboard.GetText());

            // Virtual-key 44 is Print Screen; only this key-down is consumed and clears the
            // clipboard.
            Message printScreen = Message.Create(IntPtr.Zero, WM_KEYDOWN, (IntPtr)44, IntPtr.Zero);
            Assert.True(filter.PreFilterMessage(ref printScreen));
            Assert.False(Clipboard.ContainsText());
        }
    }
}
