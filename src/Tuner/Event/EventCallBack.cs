namespace Tuner.Event
{
    /// <summary>
    /// A listener of EventMgr: it gets the event id it was registered under and the value the
    /// dispatcher passed (a message's bytes, an event object, a boxed number or null).
    /// </summary>
    public delegate void EventCallBack(int id, object value);
}
