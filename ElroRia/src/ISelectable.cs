using System;

/// <summary>
/// Something that can be chosen in a group (see RadioButtonController); Select reports its id.
/// </summary>
public interface ISelectable
{
    event Action<long> Select;

    long Id { get; set; }

    void SetSelected(bool selected);
}
