// Stand-in for NGUI 3's UIAtlas: the material that sprites draw with, the names of the sprites it holds and their places in its texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;

	public List<string> spriteNames = new List<string>();

	public List<UISpriteData> spriteList = new List<UISpriteData>();
}
