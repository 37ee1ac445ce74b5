/*
 * Holds a hero button in a slot and turns drags of that button into StartDragItem and DropItem
 * events. AddHero spawns the button and subscribes its DragElement events. Those events feed the
 * begin, drag and end handlers here and the shared DragHandler found in a parent. On drag end, the
 * object under the pointer is searched upward for an element drag end handler, so the cell that
 * receives OnElementDragEnd is the drop target rather than the source cell.
 */
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using UnityEngine;
using UnityEngine.EventSystems;

public class HeroSlotCell : MonoBehaviour, IElementDragBeginHandler, IElementDragEndHandler
{
    public HeroButton CellViewPrefab;
    public bool EnableDragAndDrop;
    public GameObject[] StarLayers;
    public GenericAction<HeroSlotCell, long> StartDragItem;
    public GenericAction<HeroSlotCell, long> DropItem;
    public HeroVO CurrentHeroInSlot;
    /// <summary>
    /// Checked on the receiving cell: only a cell with this set accepts a hero marked Favorite.
    /// </summary>
    public bool IsTargetCell;

    /// <summary>
    /// Found on this object or its parents at Start, so drag callbacks before Start would find it
    /// null.
    /// </summary>
    private DragHandler canvasDragHandler;
    private GameObject currentHeroCell;
    private bool isDragging;


    private void Start()
    {
        canvasDragHandler = GetComponentInParent<DragHandler>();
    }


    /// <summary>
    /// Only horizontal or vertical drags count as dragging the element; any other orientation is
    /// ignored here.
    /// </summary>
    private bool IsElementDragged(DragEventData dragEventData)
    {
        return dragEventData.Orientation == DragOrientation.Horizontal || dragEventData.Orientation == DragOrientation.Vertical;
    }


    protected void dragElement_BeginDrag(DragEventData dragEventData)
    {
        if (!IsElementDragged(dragEventData)) return; //is not a dragged element
        if (!EnableDragAndDrop) return;             //drag and drop is not required

        isDragging = true;
        OnElementDragBegin(dragEventData);
        canvasDragHandler.BeginDrag(dragEventData.PointerEventData);
    }

    public void OnElementDragBegin(DragEventData dragEventData)
    {
        GameObject draggedGameObject = dragEventData.selectedObject;
        HeroButton button = draggedGameObject.GetComponent<HeroButton>();

        if (StartDragItem != null)
            StartDragItem(this, button.Id);

        
    }



    protected void dragElement_Drag(DragEventData dragEventData)
    {
        if (!IsElementDragged(dragEventData)) return; //is not a dragged element
        if (!EnableDragAndDrop) return;             //drag and drop is not required

        // Only the cell whose begin handler accepted the drag forwards its updates.
        if (!isDragging) return;

        canvasDragHandler.UpdateDrag(dragEventData.PointerEventData);
    }


    protected void dragElement_EndDrag(DragEventData dragEventData)
    {
        // Each early exit clears isDragging, so a rejected end never leaves the cell thinking a
        // drag is still running.
        if (!IsElementDragged(dragEventData))
        {
            isDragging = false;
            return;          //is not a dragged element
        }
        if (!EnableDragAndDrop)
        {
            isDragging = false;
            return;         //drag and drop is not required
        }

        if (!isDragging) return;                //releasing an element that is not currently dragged

        isDragging = false;

        canvasDragHandler.EndDrag(dragEventData.PointerEventData);

        GameObject targetObject = dragEventData.PointerEventData.pointerEnter;
        // ExecuteHierarchy walks up from the object under the pointer and calls the first element
        // drag end handler it finds, such as another HeroSlotCell.
        ExecuteEvents.ExecuteHierarchy(targetObject, dragEventData, DragElementEvents.elementDragEndHandler);
    }

    public void OnElementDragEnd(DragEventData dragEventData)
    {
        GameObject draggedGameObject = dragEventData.selectedObject;
        HeroButton button = draggedGameObject.GetComponent<HeroButton>();
        
        var heroService = ServiceRegistry.Get<HeroService>();
        HeroVO heroToDrop = heroService.GetCurrentPlayerHero(button.Id);
        // For example, dragging a Favorite hero onto a cell with IsTargetCell false returns here
        // and never raises DropItem, while a target cell passes it on.
        if (!IsTargetCell && heroToDrop.Favorite)
            return;
        
        if (DropItem != null)
        {
            DropItem(this, button.Id);
        }        
    }

    public void AddHero(HeroVO hero, bool isLeader)
    {
        // Spawn comes from the pooling helpers. The spawned button is parented without keeping its
        // world position, and its scale is reset to one.
        GameObject item = CellViewPrefab.gameObject.Spawn();
        item.transform.SetParent(transform, false);
        RectTransform rectTransform = item.GetComponent<RectTransform>();
        rectTransform.localScale = new Vector3(1f, 1f, 1f);

        HeroButton cellView = item.GetComponent<HeroButton>();
        cellView.UpdateView(hero);
        cellView.SetLeader(isLeader);
        cellView.SetSelected(false);
        SubscribeEvents(item, hero.Id);
        currentHeroCell = item;
        CurrentHeroInSlot = hero;
    }

    public void RemoveHero()
    {
        if (currentHeroCell != null)
        {
            Destroy(currentHeroCell);
            currentHeroCell = null;
            CurrentHeroInSlot = null;
        }
    }

    public void ShowStars(int numberOfStars)
    {
        for (int i = 0; i < StarLayers.Length; i++)
        {
            StarLayers[i].SetActive(false);
        }

        // Exactly one layer shows. With five layers, 3 stars activates StarLayers[2], while 0 or
        // more than five leaves all layers hidden.
        if (numberOfStars > 0 && numberOfStars <= StarLayers.Length)
            StarLayers[numberOfStars - 1].SetActive(true);
    }


    private void SubscribeEvents(GameObject cellViewGameObject, long id)
    {
        DragElement draggableElement = cellViewGameObject.GetComponent<DragElement>();
        draggableElement.Id = id;
        draggableElement.BeginDrag += dragElement_BeginDrag;
        draggableElement.Drag += dragElement_Drag;
        draggableElement.EndDrag += dragElement_EndDrag;
        draggableElement.Click += HeroSelect;
    }
    private void UnsubscribeEvents(GameObject cellViewGameObject)
    {
        DragElement draggableElement = cellViewGameObject.GetComponent<DragElement>();

        if (draggableElement != null)
        {
            draggableElement.BeginDrag -= dragElement_BeginDrag;
            draggableElement.Drag -= dragElement_Drag;
            draggableElement.EndDrag -= dragElement_EndDrag;
            draggableElement.Click -= HeroSelect;
        }
    }

    private void HeroSelect(long id)
    {
        
    }
}
