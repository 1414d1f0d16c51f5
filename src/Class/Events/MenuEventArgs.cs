/*
 * Event data naming a form by string, which only this assembly can set.
 */
using System;

namespace SelvoNo.Class.Events
{
    public class MenuEventArgs : EventArgs
    {
        public string FormName { get; internal set; }

        public MenuEventArgs(string FormName)
        {
            this.FormName = FormName;
        }
    }
}
