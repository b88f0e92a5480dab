// Stand-in for NGUI 3's UIAtlas: the material that sprites draw with and the names of the sprites it holds.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;

	public List<string> spriteNames = new List<string>();
}
