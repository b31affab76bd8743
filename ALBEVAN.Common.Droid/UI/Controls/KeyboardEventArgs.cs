/*
 * Event arguments holding a shown flag and a height, both set after construction.
 */
using System;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    public class KeyboardEventArgs : EventArgs
    {
        public KeyboardEventArgs() : base()
        {
        }

        public bool IsShown { get; set; }
        public int Height { get; set; }
    }
}
