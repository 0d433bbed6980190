/*
 * Exception carrying only a message, visible only within this assembly.
 */
using System;

namespace AlbeLix.Nfe.Util
{
    class NfeException : Exception
    {
        public NfeException(string msg) : base(msg) { }
    }
}
