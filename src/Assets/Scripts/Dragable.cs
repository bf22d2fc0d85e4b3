/*
 * Lets a UI element follow the pointer and then returns it to originParent. DropZone may change
 * that field during the drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Dragable : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public Transform originParent;
    public string checker;

    public void OnBeginDrag(PointerEventData eventData) 
    {
        originParent = transform.parent;
        // Moving the item under its grandparent lifts it out of its container while dragging.
        transform.SetParent(transform.parent.parent);

        // With raycasts off, the zone underneath receives OnDrop. A CanvasGroup is required.
        GetComponent<CanvasGroup>().blocksRaycasts = false;
    }
    public void OnDrag(PointerEventData eventData)
    {    
        transform.position = eventData.position;
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        // Unity runs OnDrop before this, so a matching zone has already set itself here.
        transform.SetParent(originParent);
        GetComponent<CanvasGroup>().blocksRaycasts = true;
    }
}
