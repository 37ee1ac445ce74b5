/*
 * Manages one EquipRuneButton per rune type, found by child name, and forwards their presses and
 * drops as public events. Setup must run first, because it fills the button array that every other
 * method indexes. Rune types are 1-based and button indices are 0-based, and the two private
 * helpers convert between them. Select both updates the radio-style highlight and fires
 * EquippedRunePressedEvent with the button index.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Helpers.General;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
  public class HeroEquipedRunesController : BaseUI
  {    
    private EquipRuneButton[] equippedRuneButtons;

    public GenericAction<int> EquippedRunePressedEvent;
    public GenericAction<int, EquipRuneButton> EquippedRuneDropEvent;
    
    public HeroEquipedRunesController()
    { }

    /// <summary>
    /// The children must be named EquipRuneButton0, EquipRuneButton1 and so on, up to the rune type
    /// count minus one. All lookups finish before any button is set up or subscribed.
    /// </summary>
    public void Setup()
    {
      //Equipped Runes
      equippedRuneButtons = new EquipRuneButton[ GeneralGameUISettings.GetNumberOfRuneTypes() ];
      for ( int i = 0; i < equippedRuneButtons.Length; i++ )
      {
        equippedRuneButtons[ i ] = GetUIComponent<EquipRuneButton>( "EquipRuneButton" + i );
      }

      for ( int i = 0; i < equippedRuneButtons.Length; i++ )
      {
        EquipRuneButton onRuneDropElement = equippedRuneButtons[ i ];
        onRuneDropElement.Setup();
        onRuneDropElement.Select += OnEquippedRunePressed;
        onRuneDropElement.OnDrop += OnRuneDropOntoEquipCell;  
      }
    }
    
    /// <summary>
    /// Mirrors Setup by unsubscribing both handlers before each button's own Cleanup. It needs the
    /// array that Setup assigned.
    /// </summary>
    public void Cleanup()
    {
      for ( int i = 0; i < equippedRuneButtons.Length; i++ )
      {
        EquipRuneButton onRuneDropElement = equippedRuneButtons[ i ];
        onRuneDropElement.Select -= OnEquippedRunePressed;
        onRuneDropElement.OnDrop -= OnRuneDropOntoEquipCell;  
        onRuneDropElement.Cleanup();
      }
    }

    /// <summary>
    /// Entry i in the list drives button i, so the list must not be longer than the button count. A
    /// null entry shows the empty slot for rune type i + 1.
    /// </summary>
    public void UpdateVisualData(InternalList<RuneVO> equipedRunes)
    {
      for(int i=0; i < equipedRunes.Count; i++ )
      {
        RuneVO equipedRune = equipedRunes[i];
        EquipRuneButton targetButton = equippedRuneButtons[i];
        if(equipedRune != null)
        {
          targetButton.UpdateEquipedRuneData(equipedRune);
        }
        else
        {
          targetButton.UpdateUnequipedRuneData(GetRuneIdByButtonIndex(i));
        }
      }
    }

    /// <summary>
    /// Rune type 3, for example, plays the effect on button index 2.
    /// </summary>
    public void MoveInEquipedRune(int runeType, System.Action onFinished)
    {
        equippedRuneButtons[GetButtonIndexByRuneType(runeType)].PlayJustEquipedRuneEffect(onFinished);
    }

    /// <summary>
    /// The id is treated as a rune type, so id 2 fires the event with button index 1. Button
    /// presses come through here as well, so they fire the event too.
    /// </summary>
    public void Select(long id)
    {
      RadioButtonSelection.Select(equippedRuneButtons, id);
      GenericEventHandlerHelper.Fire( EquippedRunePressedEvent, GetButtonIndexByRuneType((int)id) );
    }

    /// <summary>
    /// Unlike Select, this fires no EquippedRunePressedEvent.
    /// </summary>
    public void ClearSelection()
    {
        RadioButtonSelection.Select(equippedRuneButtons, -1);
    }

    /// <summary>
    /// Inverse of GetButtonIndexByRuneType: button index 0 is rune type 1.
    /// </summary>
    private int GetRuneIdByButtonIndex(int buttonIndex)
    {
        return buttonIndex + 1;
    }

    private int GetButtonIndexByRuneType(int runeType)
    {
        return runeType - 1;
    }

    private void OnEquippedRunePressed(long id)
    {              
      Select( id );
    }

    private void OnRuneDropOntoEquipCell( int runeId, EquipRuneButton equipButton )
    {
      GenericEventHandlerHelper.Fire( EquippedRuneDropEvent, runeId, equipButton );
    }
  }
}
