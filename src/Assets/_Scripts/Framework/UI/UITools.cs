/*
 * Static helpers for UI transforms: placing a child under a target, setting layers recursively by
 * name or index, and stretching a RectTransform's anchors over its parent.
 */
using UnityEngine;

public class UITools
{
    public static void AddChildToTarget(Transform target, Transform child, bool resetPosition = false, bool setLayerFromParent = false)
    {
        if (child == null || target == null) return;
        // With worldPositionStays false, the child keeps its local values. Scale is forced to one
        // on every call; position and rotation are reset only when resetPosition is true.
        child.SetParent(target, false);

        if (resetPosition)
        {
            child.localPosition = Vector3.zero;
            child.localEulerAngles = Vector3.zero;
        }
        child.localScale = new Vector3(1, 1, 1);

        if (setLayerFromParent)
        {
            int layer = target.gameObject.layer;
            child.gameObject.layer = layer;

            // This copies the layer to the child and its direct children only, not deeper, unlike
            // SetLayer, which recurses.
            foreach (Transform tr in child)
            {
                tr.gameObject.layer = layer;
            }
        }
    }
    public static void SetLayer(Transform target, string layerName)
    {
        if (target == null)
            return;
        target.gameObject.layer = LayerMask.NameToLayer(layerName);

        foreach (Transform tr in target)
        {
            if (tr == null)
                continue;

            SetLayer(tr, layerName);
        }
    }
    public static void SetLayer(Transform target, int layer)
    {
        if (target == null)
            return;
        target.gameObject.layer = layer;

        foreach (Transform tr in target)
        {
            if (tr == null)
                continue;

            SetLayer(tr, layer);
        }
    }
    public static void FillInCanvas(RectTransform t)
    {
        // Anchors span 0 to 1, so the edges track the parent. Offsets are left untouched, so the
        // rect fills the parent exactly only when its offsets are zero.
        t.anchorMin = new Vector2(0, 0);
        t.anchorMax = new Vector2(1, 1);
    }
}
