/*
 * Plain data holder for one tutorial-masked element. It holds the element's type, pointer
 * placement and offset, plus fields that locate the target by path, item id, grid cell, camera or
 * world map node.
 */
using System;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial {
    public class TutorialMaskedElement {
        public TutorialMaskedElementTypes Type;

        public TutorialPointerPositions PointerPosition;

        public Vector2 Offset;

        public string Path;

        public int ItemId;
        public int GridX;
        public int GridY;
        public string CameraName;

        public string WorldMapNodeName;

        public TutorialMaskedElement() {
            // Empty
        }

        public TutorialMaskedElement(TutorialMaskedElementTypes type) : this() {
            Type = type;
        }
    }
}
