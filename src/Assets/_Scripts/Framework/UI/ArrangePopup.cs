/*
 * Keeps one static list of popup names shared by every instance, ordered by last AddPopup;
 * ArrangeWindow moves each named sibling to the front in that order, so the latest added ends on
 * top.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArrangePopup : MonoBehaviour
{
    private static readonly List<string> cascadingWindows = new List<string>();
    private string popupName;

    public void AddPopup(string name)
    {
        popupName = name;
        cascadingWindows.Remove(name);
        cascadingWindows.Add(name);
    }

    public void RemoveFromCascadingWindowList()
    {
        cascadingWindows.Remove(popupName);
    }

    public void ArrangeWindow()
    {
        foreach (string name in cascadingWindows)
            transform.parent.Find(name)?.SetAsLastSibling();
    }
}
