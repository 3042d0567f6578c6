public static class EventCenter
{
    public static readonly EventNotifyBase<string> notify = new EventNotifyBase<string>();

    public static void Brocast(string eventName)
    {
        notify.broadcast(eventName);
    }
}
