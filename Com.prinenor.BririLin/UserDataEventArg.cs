/*
 * Event arguments carrying one string, UserDataEvent, with a plain get and set.
 */
using System;

namespace Com.prinenor.BririLin
{
    public class UserDataEventArg:EventArgs
    {
        private string _userDataEvent;

        public string UserDataEvent
        {
            get { return _userDataEvent; }
            set { _userDataEvent = value; }
        }

    }
}
