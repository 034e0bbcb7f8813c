/*
 * Event arguments carrying two untyped values, parm1 and parm2, set at construction.
 */
using System;

namespace SpeechKit
{
    public class HasEventArgs : EventArgs
    {
        public Object parm1;
        public Object parm2;

        public HasEventArgs(Object p1, Object p2)
        {
            parm1 = p1;
            parm2 = p2;
        }
    };
}
