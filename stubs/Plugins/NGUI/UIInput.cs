// Stand-in for the NGUI plug-in (see README): UIInput, a text field showing its value in a label.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	/// <summary>Decides the character added at charIndex; returning 0 rejects it.</summary>
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	/// <summary>The input that has the focus.</summary>
	public static UIInput selection;

	public UILabel label;
	/// <summary>Maximum number of characters; 0 means no limit.</summary>
	public int characterLimit = 0;
	public OnValidate onValidate;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	public string mValue = "";
	int mSelectionStart = 0;
	int mSelectionEnd = 0;

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			// As NGUI, a value set in code also passes onValidate a character at a time.
			if (onValidate != null)
			{
				System.Text.StringBuilder valid = new System.Text.StringBuilder(v.Length);
				foreach (char c in v)
				{
					char ch = onValidate(valid.ToString(), valid.Length, c);
					if (ch != 0)
						valid.Append(ch);
				}
				v = valid.ToString();
			}
			if (characterLimit > 0 && v.Length > characterLimit)
				v = v.Substring(0, characterLimit);
			if (v == mValue)
				return;
			mValue = v;
			mSelectionStart = mSelectionEnd = v.Length;
			if (label != null)
				label.text = v;
			EventDelegate.Execute(onChange);
		}
	}

	// On a placeholder, `label` is filled with a blank child named after the field; NGUI's input prefab holds its
	// label as the child "Label", which the windows read.
	void Awake()
	{
		Transform child = label != null && label.name == "label" ? transform.Find("Label") : null;
		if (child != null)
			label = child.GetComponent<UILabel>();
	}

	/// <summary>The older name of value.</summary>
	public string text
	{
		get { return value; }
		set { this.value = value; }
	}

	public int selectionStart
	{
		get { return mSelectionStart; }
		set { mSelectionStart = Mathf.Clamp(value, 0, mValue.Length); }
	}

	public int selectionEnd
	{
		get { return mSelectionEnd; }
		set { mSelectionEnd = Mathf.Clamp(value, 0, mValue.Length); }
	}

	/// <summary>Runs the onSubmit list, as pressing Enter does.</summary>
	public void Submit()
	{
		EventDelegate.Execute(onSubmit);
	}
}
