/// <summary>
/// Static string-keyed notifier; Broadcast raises an event name with no arguments.
/// </summary>
public static class EventCenter
{
    public static readonly EventNotifyBase<string> notify = new EventNotifyBase<string>();

    public static void Broadcast(string eventName)
    {
        notify.broadcast(eventName);
    }
}
