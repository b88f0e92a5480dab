/*
 * Draws one atlas sprite as a separate quad at each point added with AddPoint, rather than filling
 * a single area with tiles. OnFill turns every stored point into four vertices, four UVs and four
 * colours, placed according to the widget pivot. AddPoint flags the widget as changed so this
 * geometry is rebuilt.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/UI/Sprite (Tiled)")]
[ExecuteInEditMode]
public class UITiledSpriteWithArray : UISprite {
	private List<Vector2> showPoints= new List<Vector2>();	

	public UITiledSpriteWithArray() {
	}

	/// <summary>
	/// Points keep their add order and this class has no way to remove one; adding the same point
	/// twice draws overlapping quads.
	/// </summary>
	public void AddPoint(Vector2 newPoint) {
		showPoints.Add(newPoint);
		mChanged=true;
	}

	public override Vector4 border { get { return Vector4.zero; } }

	public override void MakePixelPerfect ()
	{
		Vector3 pos = cachedTransform.localPosition;
		pos.x = Mathf.RoundToInt(pos.x);
		pos.y = Mathf.RoundToInt(pos.y);
		pos.z = Mathf.RoundToInt(pos.z);
		cachedTransform.localPosition = pos;

		Vector3 scale = cachedTransform.localScale;
		scale.x = Mathf.RoundToInt(scale.x);
		scale.y = Mathf.RoundToInt(scale.y);
		scale.z = 1f;
		cachedTransform.localScale = scale;
	}

	public override void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
		Texture tex = material.mainTexture;
		if (tex == null) return;

		UISpriteData sp = GetAtlasSprite ();
		if (sp == null) return;

		Rect inner = new Rect (sp.x, sp.y, sp.width, sp.height);
		Vector2 uvMin = new Vector2 (inner.xMin / tex.width, inner.yMin / tex.height);
		Vector2 uvMax = new Vector2 (inner.xMax / tex.width, inner.yMax / tex.height);

		// Dividing the sprite's pixel size by the local scale keeps each quad at that size after
		// scaling: a 32×32 sprite at scale 64 gives a 0.5 tile, drawn 32 units wide. Points pass
		// through wPos (1,1) unchanged, and y is negated so larger y goes down.
		Vector2 wScale = cachedTransform.localScale;
		Vector2 wPos = new Vector2 () { x=1f, y=1f };
		Vector2 tileSize = new Vector2 { x=inner.width/wScale.x, y=inner.height/wScale.y };
		// Create the necessary quads
		for (int i=0; i<showPoints.Count; i++) {
			Vector2 cp = showPoints[i];
			// Centres the quad on the point's x with a half-unit shift and raises it from one unit
			// below the point.
			if (pivot == Pivot.Bottom) {
				verts.Add (new Vector3 (cp.x * wPos.x + tileSize.x / 2 + 0.5f, -cp.y * wPos.y + tileSize.y -1f, 0f));
				verts.Add (new Vector3 (cp.x * wPos.x + tileSize.x / 2 + 0.5f, -cp.y * wPos.y - 1f, 0f));
				verts.Add (new Vector3 (cp.x * wPos.x - tileSize.x / 2 + 0.5f, -cp.y * wPos.y - 1f, 0f));
				verts.Add (new Vector3 (cp.x * wPos.x - tileSize.x / 2 + 0.5f, -cp.y * wPos.y + tileSize.y - 1f, 0f));
			}
			else if (pivot == Pivot.TopLeft) {
				verts.Add (new Vector3 (cp.x * wPos.x + tileSize.x, - cp.y * wPos.y, 0f));
				verts.Add (new Vector3 (cp.x * wPos.x + tileSize.x, -cp.y * wPos.y - tileSize.y, 0f));
				verts.Add (new Vector3 (cp.x * wPos.x, -cp.y * wPos.y - tileSize.y, 0f));
				verts.Add (new Vector3 (cp.x * wPos.x, -cp.y * wPos.y, 0f));
			} else {
				Debug.LogError("Tiled Sprite With Array Invalid pivot");
				return;
			}
	
			// UV corners follow the vertex order right-top, right-bottom, left-bottom, left-top,
			// with v flipped as 1 minus the sprite's texture y.
			uvs.Add (new Vector2 (uvMax.x, 1f - uvMin.y));
			uvs.Add (new Vector2 (uvMax.x, 1f - uvMax.y));
			uvs.Add (new Vector2 (uvMin.x, 1f - uvMax.y));
			uvs.Add (new Vector2 (uvMin.x, 1f - uvMin.y));
																
			cols.Add (color);		
			cols.Add (color);
			cols.Add (color);
			cols.Add (color);
		}
	}
}
