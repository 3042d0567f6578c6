/*
 * Maps a GameObject name to PageType by enum name; an unknown name makes Enum.Parse throw.
 */
using System;

public partial class UIManager
{
    private PageType GetPageType(string goName)
    {
        return (PageType)Enum.Parse(typeof(PageType), goName);
    }
}
