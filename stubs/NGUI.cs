// Stand-in for NGUI, the UI kit of the scene's widgets (outside code, a small working
// replacement): labels, sprites with their atlas, sliders and buttons, with the members the
// scripts call. A button's OnClick sets UIButton.current to itself while its handlers run.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public List<Action> onClick = new List<Action>();

	public void OnClick()
	{
		UIButton.current = this;
		foreach (Action handler in this.onClick)
		{
			handler();
		}
		UIButton.current = null;
	}
}

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color = Color.white;
	public Vector2 localSize;
	public UIAtlas atlas;
}

public class UIAtlas
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		return this.spriteList.Find(s => s.name == name);
	}
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

/// <summary>Setting the value runs the onChange handlers.</summary>
public class UISlider : MonoBehaviour
{
	public List<Action> onChange = new List<Action>();
	private float sliderValue;

	public float value
	{
		get { return this.sliderValue; }
		set
		{
			this.sliderValue = value;
			foreach (Action handler in this.onChange)
			{
				handler();
			}
		}
	}
}
