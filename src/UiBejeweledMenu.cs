/*
 * Builds a ranked leaderboard in which each row's children are, in order, rank text, a picture
 * slot and score text. SetMenuData appends rows in list order, numbering ranks by position, then
 * Sort lifts the player's row to match the daily score. Profile pictures are requested only for
 * visible rows still lacking a texture, on load and after each scroll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UiBejeweledMenu : UiMenu
{
	private UiItem mPlayerItem;
	
	public void SetMenuData(List<GameData> gameDataList)
	{
		if(gameDataList == null)
		{
			return;
		}
		
		foreach(GameData data in gameDataList)
		{
			AddData(data);
		}
		Sort();
		DownloadFbPics();
	}
	
	public void Sort()
	{
		if(mPlayerItem != null)
		{
			int newScore = BejeweledManager.pInstance.pDailyScore;
			UiItem item = null;
			int score = 0;
			int playerRank = FindItemIndex(mPlayerItem);
			int i;
			// Walks upward from the player's row and stops at the first row scoring above the
			// daily score, so the rows above must already be in descending order.
			for (i = playerRank - 1; i >= 0; i--)
			{
				item = FindItemAt(i);
				// Scores are parsed back from the row's text, so every score child must hold
				// integer text.
				score = int.Parse(item.FindChildItemAt(2).GetText());

				if(newScore < score)
				{
					// The player should be here
					if (playerRank != i + 1 )
					{
						RemoveItem(mPlayerItem);
						AddItemAt(i + 1, mPlayerItem);
						UpdateRanks(i + 1);
					}
					break;
				}
			}
			// The scan found no higher score, so the player moves to the top.
			if (i == -1 && playerRank != 0 && newScore >= score)
			{
				RemoveItem(mPlayerItem);
				AddItemAt(0, mPlayerItem);
				UpdateRanks(0);
			}
		}
	}
	
	private void AddData(GameData data)
	{
		UiItem item = new UiItem(data._Name, null,
			new UiItem("TxtNeighborRank", (GetNumItems() + 1).ToString()),
			new UiItem("TxtNeighborName", data._Name),
			new UiItem("TxtNeighborScore", data._Score.ToString()));
		item._UserData = data;
		AddItem(item);
		if(data._IsPlayer)
		{
			mPlayerItem = item;
		}
	}
	
	public override void OnScrolled(float dir)
	{
		base.OnScrolled(dir);
		DownloadFbPics();
	}
	
	public void DownloadFbPics()
	{
		for(int i = GetFirstVisibleIndex(); i <= GetLastVisibleIndex(); i++)
		{
			UiItem item = FindItemAt(i);
			if(item.FindChildItemAt(1)._Texture == null)
			{
				StartCoroutine(DownloadFbPic(item));
			}
		}
	}

	private IEnumerator DownloadFbPic(UiItem inItem)
	{
		WWW www = new WWW("https://graph.facebook.com/" + inItem._UserData._FbID + "/picture");
		yield return www;
		// The texture is set only after the request finishes.
		inItem.FindChildItemAt(1)._Texture = www.texture;
	}
	
	public void ClearNeighborScores()
	{
		UiItem neighbor;
		for(int i = 0; i < GetNumItems(); i++)
		{
			neighbor = FindItemAt(i);
			
			if(neighbor != mPlayerItem)
			{
				// With every other score at zero, the player belongs first.
				neighbor.FindChildItemAt(2).SetText("0");
			}
		}
		
		// Before the scores have come there is no player row to move.
		if(mPlayerItem != null)
		{
			RemoveItem(mPlayerItem);
			AddItemAt(0, mPlayerItem);
			UpdateRanks(0);
		}
	}
	
	public void UpdatePlayerScore(int score)
	{	
		if(mPlayerItem != null)
		{
			UiItem result = mPlayerItem.FindChildItem("TxtNeighborScore");
			if(result != null)
			{
				result.SetText(score.ToString());
			}
		}
	}
	
	private void UpdateRanks(int initialRank)
	{
		for (int i = initialRank; i < GetNumItems(); i++)
		{
			UiItem item = FindItemAt(i);
			// Ranks are one-based positions, so index 0 shows 1.
			item.FindChildItemAt(0).SetText((i + 1).ToString());
		}
	}
}
