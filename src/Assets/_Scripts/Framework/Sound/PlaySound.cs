/*
 * UI component that plays one-shot sounds through MgrMusic: EnableClip each time the object
 * becomes enabled, and ClickClip on each pointer click; an unassigned clip is skipped.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlaySound : MonoBehaviour, IPointerClickHandler
{
    public AudioClip EnableClip;    //激活时的声音
    public AudioClip ClickClip;     //点击声音

    public void OnPointerClick(PointerEventData eventData)
    {
        if (ClickClip != null)
            MgrMusic.Instance.PlayClipByShot(ClickClip, 1f);
    }
    private void OnEnable()
    {
        if (EnableClip != null)
            MgrMusic.Instance.PlayClipByShot(EnableClip, 1f);
    }
}
