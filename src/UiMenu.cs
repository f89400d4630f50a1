using System.Collections.Generic;
using UnityEngine;

public class UiMenu : UiInterface
{
	public int _VisibleItems = 5;

	private List<UiItem> mItems = new List<UiItem>();
	private int mFirstVisibleIndex = 0;

	public override void Update()
	{
		float scroll = Input.GetAxis("Mouse ScrollWheel");
		if(scroll != 0 && !IsInputProcessed())
		{
			OnScrolled(scroll);
		}
		base.Update();
	}

	// Public, so that the host finds it on the derived menus.
	public void OnGUI()
	{
		for(int i = mFirstVisibleIndex; i <= GetLastVisibleIndex(); i++)
		{
			mItems[i].Draw();
		}
	}

	public int GetFirstVisibleIndex()
	{
		return mFirstVisibleIndex;
	}

	public int GetLastVisibleIndex()
	{
		return System.Math.Min(mFirstVisibleIndex + _VisibleItems, mItems.Count) - 1;
	}

	public int GetNumItems()
	{
		return mItems.Count;
	}

	public UiItem FindItemAt(int inIndex)
	{
		return mItems[inIndex];
	}

	public int FindItemIndex(UiItem inItem)
	{
		return mItems.IndexOf(inItem);
	}

	public void AddItem(UiItem inItem)
	{
		mItems.Add(inItem);
	}

	public void AddItemAt(int inIndex, UiItem inItem)
	{
		mItems.Insert(inIndex, inItem);
	}

	public void RemoveItem(UiItem inItem)
	{
		mItems.Remove(inItem);
	}

	// A turn up shows earlier rows, one down later ones; the view stops at either end.
	public virtual void OnScrolled(float dir)
	{
		int first = mFirstVisibleIndex + (dir > 0 ? -1 : 1);
		mFirstVisibleIndex = System.Math.Max(0, System.Math.Min(first, mItems.Count - _VisibleItems));
	}
}
