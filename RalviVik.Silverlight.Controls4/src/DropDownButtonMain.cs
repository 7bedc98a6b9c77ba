/*
 * The main part of DropDownButton: a plain Button that raises ContextMenuShowing on demand.
 * ShowContextMenu is the only trigger. DropDownButton calls it when the menu part is clicked, and
 * the attached RadContextMenu opens on that event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    public class DropDownButtonMain : Button
    {
        public delegate void ShowContextMenuHandler(object sender, EventArgs e);
        public event ShowContextMenuHandler ContextMenuShowing;

        public DropDownButtonMain()
            : base()
        {
            DefaultStyleKey = typeof(DropDownButtonMain);
        }

        protected void OnShowContextMenu(object sender, EventArgs e)
        {
            if (ContextMenuShowing != null)
                ContextMenuShowing(sender, e);
        }

        public void ShowContextMenu()
        {
            OnShowContextMenu(this, new EventArgs());
        }
    }
}
