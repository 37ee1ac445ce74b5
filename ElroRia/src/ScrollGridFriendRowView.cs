/*
 * Fills a friend row in a scroll list with the friend's name and account level, plus a pooled,
 * scaled-down hero button pinned near the row's left edge. The hero shown is the first one
 * enumerated from the current player's hero collection, and it is marked as leader.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase;
using ElroRia.RiftWorlds.RiftWorldsClient.Social.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

public class ScrollGridFriendRowView : ScrollListCellView<FriendVO>
{
	#region Inspector

	public BaseLabel Name;
	public BaseLabel Level;
	public HeroButton HeroCellView;

	#endregion

	#region Private

	private GameObject currentHeroCell;

	#endregion

	#region ListCellView

	public override void UpdateView(FriendVO friend)
	{
		Name.SetLabel(friend.Name);
		Level.SetLabel("herostat_level_abbreviation", friend.AccountLevel.ToString());

		if (currentHeroCell != null)
		{
			// Rows are reused, so the hero cell spawned for the previous friend goes back to the
			// pool before a new one is taken.
			currentHeroCell.Recycle();
		}
		currentHeroCell = HeroCellView.gameObject.Spawn();

		currentHeroCell.GetComponent<RectTransform>().localScale = new Vector3(0.55f, 0.55f, 0.55f);

		var heroButton = currentHeroCell.GetComponent<HeroButton>();

        var heroes = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();
        var tmp = heroes.GetEnumerator();
        tmp.MoveNext();
        var heroVO = tmp.Current;

		heroButton.UpdateView(heroVO);

		heroButton.SetLeader(true);

		float panelWidth = gameObject.GetComponent<RectTransform>().sizeDelta.x;
		float heroCellWidth = currentHeroCell.GetComponent<RectTransform>().sizeDelta.x;

		const float horizontalMargin = 7.0f;

		// Example: a 400-wide row and a 100-wide hero cell give -200 + 50 - 7 = -157.
		float anchoredPositionX = -panelWidth / 2f + heroCellWidth / 2 - horizontalMargin;
		float anchoredPositionY = 1.0f;

		HeroButton heroCell = currentHeroCell.GetComponent<HeroButton>();
		// Passing false keeps the spawned cell's local values, including its 0.55 scale, instead
		// of adjusting them to preserve its world position.
		heroCell.transform.SetParent(this.transform, false);
		heroCell.gameObject.SetActive(true);
		heroCell.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(anchoredPositionX, anchoredPositionY);
	}

	#endregion
}
