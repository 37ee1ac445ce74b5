/*
 * Shows one hero's XP gain in a scroll list cell. UpdateView places a pooled hero button in the
 * cell and sets the gain label. It then either shows the final state at once or animates the bar
 * from the old to the new fraction after a delay set by list position, ending with pop-in level-up
 * and max-level markers. XpGain.AlreadyAnimated is the shared state between them. It is set the
 * first time an entry is shown, so a reused cell showing that entry again skips the animation.
 */
using DG.Tweening;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase;
using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
  public class ScrollGridXpGainCell : ScrollListCellView<XpGain>
  {
    public HeroButton HeroCellView;
    public Image XpBar;
    public BaseLabel XpLabel;
    public BaseLabel MaxLevelLabel;
    public Image LevelUp;

    /// <summary>
    /// The hero button spawned from the pool for the current entry. It is recycled on the next
    /// UpdateView so cells don't pile up copies.
    /// </summary>
    private GameObject currentHeroCell;

    private float position;

    private float startPercentage;
    private float targetPercentage;
    private float currentPercentage;
    private bool levelUp;
    private bool maxLevel;

    public override void UpdateView( XpGain xpGain )
    {
      // Stops any running animation first, so a reused cell's coroutine can't keep resizing the
      // bar for the entry it showed before.
      StopAllCoroutines();

      if ( currentHeroCell != null )
      {
        ObjectPool.Recycle( currentHeroCell );
      }

      currentHeroCell = HeroCellView.gameObject.Spawn();
      // Removes DragElement from the spawned copy, so the hero cannot be dragged out of the result
      // list.
      Destroy( currentHeroCell.GetComponent<DragElement>() );
      currentHeroCell.GetComponent<RectTransform>().localScale = new Vector3( 0.55f, 0.55f, 0.55f );
      HeroButton heroButton = currentHeroCell.GetComponent<HeroButton>();
      heroButton.UpdateView( xpGain.Hero );
      heroButton.SetLeader( false );
      heroButton.ShowStats( false );

      float cellXSize = gameObject.GetComponent<RectTransform>().sizeDelta.x;
      float heroCellXSize = currentHeroCell.GetComponent<RectTransform>().sizeDelta.x;

      // Puts the hero's left edge 17 units left of the cell's left edge. A 400-wide cell and a
      // 100-wide hero give -200 + 50 - 17 = -167.
      float posX = -( cellXSize / 2 ) + heroCellXSize / 2 - 17.0f;
      float posY = 1f;

      HeroButton newHeroCell = currentHeroCell.GetComponent<HeroButton>();
      newHeroCell.transform.SetParent( transform, false );
      newHeroCell.gameObject.SetActive( true );
      newHeroCell.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2( posX, posY );

      position = xpGain.PositionInList;

      startPercentage = xpGain.OldPercentage;
      targetPercentage = xpGain.Percentage;
      currentPercentage = startPercentage;
      UpdateXpBar( currentPercentage );

      maxLevel = xpGain.MaxLevel;
      MaxLevelLabel.gameObject.SetActive( false );

      if ( xpGain.MaxLevel )
      {
        XpLabel.gameObject.SetActive( false );
      }
      else
      {
        XpLabel.gameObject.SetActive( true );
        XpLabel.SetLabel("+" + xpGain.Gain.ToString() + global::Core.Localization.Localize.Text("powerup_xp"));
      }
      
      levelUp = xpGain.LevelUp;

      // An entry that already animated jumps straight to its final bar width and markers.
      if ( xpGain.AlreadyAnimated )
      {
        LevelUp.gameObject.SetActive( levelUp );
        MaxLevelLabel.gameObject.SetActive( maxLevel );

        UpdateXpBar( targetPercentage );
      }
      else
      {
        xpGain.AlreadyAnimated = true;

        LevelUp.gameObject.SetActive( false );

        // StartCoroutine needs an active object. AlreadyAnimated is set before this check, so an
        // inactive cell keeps the old width and jumps to the target the next time the entry is
        // shown.
        if ( gameObject.activeInHierarchy )
        {
          StartCoroutine( StartAnimateCell() );
        }
      }
    }

    private void UpdateXpBar( float percentage )
    {
      // The percentage is a fraction from 0 to 1 of a 148-wide bar, so 0.5 gives a width of 74 at
      // a fixed height of 29.
      XpBar.GetComponent<RectTransform>().sizeDelta = new Vector2( 148.0f * percentage, 29 );
    }

    private System.Collections.IEnumerator StartAnimateCell()
    {
      // Staggers rows by 0.2 seconds each, so the row at position 3 starts after 0.6 seconds.
      yield return new WaitForSeconds ( position * 0.2f );
      StartCoroutine ( AnimateCell() );
      yield break;
    }

    /// <summary>
    /// Grows the bar in 25 equal steps about 1/60 second apart. Going from 0.2 to 0.7 adds 0.02 per
    /// step. The last step sets the exact target, because float steps can overshoot. When the
    /// target is not above the start, it ends on the first pass.
    /// </summary>
    private System.Collections.IEnumerator AnimateCell()
    {     
      while ( true )
      {
        if ( currentPercentage >= targetPercentage )
        {
          UpdateXpBar( targetPercentage );

          if ( levelUp )
          {
            LevelUp.gameObject.SetActive( true );
            // The markers start at five times their size and shrink to normal size over 0.5
            // seconds with an OutBack ease.
            LevelUp.GetComponent<RectTransform>().localScale = new Vector2( 5.0f, 5.0f );
            LevelUp.transform.DOScale( new Vector3( 1.0f, 1.0f, 1.0f ), 0.5f ).SetEase( Ease.OutBack );                       
          }

          if ( maxLevel )
          {
            MaxLevelLabel.gameObject.SetActive( true );
            MaxLevelLabel.GetComponent<RectTransform>().localScale = new Vector2( 5.0f, 5.0f );
            MaxLevelLabel.transform.DOScale( new Vector3( 1.0f, 1.0f, 1.0f ), 0.5f ).SetEase( Ease.OutBack );                       
          }        
          break;
        }
        else
        {                    
          currentPercentage += ( targetPercentage - startPercentage ) / 25.0f;
          UpdateXpBar( currentPercentage );
        }
        yield return new WaitForSeconds( 0.0166666675f );
        
      }
      yield break;
    }   
  }  
}
