using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    /// <summary>
    /// A hero's rune slot for one rune type: shows the equipped rune, is pressed to select it and
    /// takes the runes dropped on it (OnDrop with the rune's id).
    /// </summary>
    [RequireComponent(typeof(BaseButton))]
    public class EquipRuneButton : BaseUI, ISelectable, IRuneDragReceiver
    {
        public int RuneType;
        public GameObject SelectedImage;
        public GameObject EmptyImage;

        public event Action<long> Select;
        public event GenericAction<int, EquipRuneButton> OnDrop;

        public long Id { get; set; }

        public RuneVO EquipedRune { get; private set; }

        private BaseButton button;

        public void Setup()
        {
            button = GetComponent<BaseButton>();
            if (button != null)
            {
                button.AddPressedListener(OnPressed);
            }
        }

        public void Cleanup()
        {
            if (button != null)
            {
                button.RemovePressedListener(OnPressed);
            }
        }

        public void SetSelected(bool selected)
        {
            if (SelectedImage != null)
            {
                SelectedImage.SetActive(selected);
            }
        }

        public void UpdateEquipedRuneData(RuneVO rune)
        {
            EquipedRune = rune;
            // The slots are selected by rune type, as an empty slot is.
            Id = rune.Type;
            if (EmptyImage != null)
            {
                EmptyImage.SetActive(false);
            }
        }

        public void UpdateUnequipedRuneData(int slot)
        {
            EquipedRune = null;
            Id = slot;
            if (EmptyImage != null)
            {
                EmptyImage.SetActive(true);
            }
        }

        public void PlayJustEquipedRuneEffect(Action onDone)
        {
            if (onDone != null)
            {
                onDone();
            }
        }

        public bool IsShapeMatch(int runeType)
        {
            return RuneType == runeType;
        }

        public void DragEnter(int runeId)
        {
        }

        public void DragExit(int runeId)
        {
        }

        /// <summary>
        /// Called when a rune is dropped on the slot.
        /// </summary>
        public void Drop(int runeId)
        {
            OnDrop.Fire(runeId, this);
        }

        private void OnPressed()
        {
            if (Select != null)
            {
                Select(Id);
            }
        }
    }
}
