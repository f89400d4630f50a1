using System.Collections.Generic;

public class UiMenu : UiInterface
{
	private List<UiItem> mItems = new List<UiItem>();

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

	public void AddItemAt(int inIndex, UiItem inItem)
	{
		mItems.Insert(inIndex, inItem);
	}

	public void RemoveItem(UiItem inItem)
	{
		mItems.Remove(inItem);
	}

	public virtual void OnScrolled(float dir)
	{
	}
}
