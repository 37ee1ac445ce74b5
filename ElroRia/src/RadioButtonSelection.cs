using System.Collections.Generic;

/// <summary>
/// Selects the item with the given id and deselects all others.
/// </summary>
public static class RadioButtonSelection
{
    public static void Select(IEnumerable<ISelectable> items, long selectedId)
    {
        foreach (ISelectable item in items)
        {
            item.SetSelected(item.Id == selectedId);
        }
    }
}
