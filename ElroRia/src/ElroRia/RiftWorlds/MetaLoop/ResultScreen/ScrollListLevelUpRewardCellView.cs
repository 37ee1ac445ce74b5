/*
 * A reward cell that keeps its label in place by making UpdateLabelPosition a no-op.
 */
using ElroRia.RiftWorlds.MetaLoop.TeamSelection;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
  public class ScrollListLevelUpRewardCellView : ScrollListRewardCellView
  {
    public override void UpdateLabelPosition( bool moveLabelDown )
    {
      //Do nothing
    }
  }
}
