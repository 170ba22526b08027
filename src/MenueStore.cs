using System;
using UnityEngine;

/// <summary>
/// Store screen opened by the main menu's Store and Upgrade buttons. Nothing is sold here: it draws
/// its background and a Home button, and Home or the back key returns to the main menu.
/// </summary>
[Serializable]
public class MenueStore : MonoBehaviour
{
	public bool StoreBool;
	public Texture StoreTexture;
	public Texture HomeTexture;
	
	public static Rect StoreRect;
	public static Rect HomeStoreRect;
	
	public void Start ()
	{
		StoreRect=new Rect(0,0,Screen.width,Screen.height);
		HomeStoreRect=new Rect((Screen.width/6.83f),(Screen.height/1.35f),(Screen.width/5.46f),(Screen.height/9.95f));
	}
	
	public void OnGUI ()
	{
		if(StoreBool)
		{
			GUI.DrawTexture(StoreRect,StoreTexture);
			GUI.DrawTexture(HomeStoreRect,HomeTexture);
			
			if(GUI.Button(HomeStoreRect,"",(GUIStyle)"") || Input.GetKeyDown(KeyCode.Escape))
			{
				StoreBool=false;
				MainMenue.MainMenueBool=true;
			}
		}
	}
}
