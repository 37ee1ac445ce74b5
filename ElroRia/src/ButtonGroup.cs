/*
 * Keeps a list of selectable items and subscribes OnSelect to each one's Select event, so any
 * selection passes the id and the whole list to RadioButtonSelection.Select; ScrollBarController
 * only reparents transforms under itself.
 */
using System.Collections.Generic;

public class RadioButtonController : UnityEngine.MonoBehaviour {
    List<ISelectable> selectables;

    private void Awake() {
        // Created in Awake, so Register and Unregister must only be called after this component
        // has awakened.
        selectables = new List<ISelectable>();
    }

    public void Register(ISelectable selectable) {
        selectable.Select += OnSelect;
        selectables.Add(selectable);
    }

    public void Unregister(ISelectable selectable) {
        // An item that was never registered is ignored, so no handler is removed from it.
        if (selectables.Contains(selectable)) {
            selectable.Select -= OnSelect;
            selectables.Remove(selectable);
        }
    }

    public void OnSelect(long id) {
        RadioButtonSelection.Select(selectables, id);
    }
}

public class ScrollBarController : UnityEngine.MonoBehaviour {

    public void Add(UnityEngine.Transform transformToAdd) {
        transformToAdd.SetParent(transform, false);
    }
}
