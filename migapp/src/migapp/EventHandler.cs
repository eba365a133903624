using System;

namespace migapp
{
    /// <summary>
    /// This generic class with two parameters has no members; it sits apart from
    /// System.EventHandler.
    /// </summary>
    public class EventHandler<T1, T2>
    {
        public EventHandler()
        {
        }
    }
}
