/*
 * Builds display rows as a tree: an item with no children is a cell of text and an optional
 * picture, and one with children is a row of them. Draw walks the tree, and children are found by
 * position or by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class UiItem
{
	public string _Name;
	public GameData _UserData;
	public Texture _Texture;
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
		// Null when no child has the name; with duplicate names, the first match is returned.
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

	// An item with children draws them on one row; one without draws its text and picture.
	public void Draw()
	{
		if(mChildItems.Count == 0)
		{
			GUILayout.Label(new GUIContent { text = mText, image = _Texture });
			return;
		}
		GUILayout.BeginHorizontal();
		foreach(UiItem item in mChildItems)
		{
			item.Draw();
		}
		GUILayout.EndHorizontal();
	}
}
