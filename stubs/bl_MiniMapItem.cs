// Stand-in for the minimap plug-in's icon item: HideItem hides its icon; nothing is drawn.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public bool iconHidden;

    public void HideItem()
    {
        iconHidden = true;
    }
}
