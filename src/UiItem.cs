using System.Collections.Generic;

public class UiItem
{
	public string _Name;
	private string mText;
	private List<UiItem> mChildItems = new List<UiItem>();

	public UiItem(string inName, string inText, params UiItem[] inChildItems)
	{
		_Name = inName;
		mText = inText;
		mChildItems.AddRange(inChildItems);
	}

	public UiItem FindChildItemAt(int inIndex)
	{
		return mChildItems[inIndex];
	}

	public UiItem FindChildItem(string inName)
	{
		return mChildItems.Find(item => item._Name == inName);
	}

	public string GetText()
	{
		return mText;
	}

	public void SetText(string inText)
	{
		mText = inText;
	}
}
