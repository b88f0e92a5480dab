// Stand-in for Unity's engine: cameras, renderers, meshes, materials and textures as holders of their values (no rendering).

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public CameraClearFlags clearFlags;

		// The first enabled camera tagged MainCamera in the scene.
		public static Camera main
		{
			get
			{
				foreach (Camera c in PlayerLoop.FindAll<Camera>())
					if (c.isActiveAndEnabled && c.tag == "MainCamera")
						return c;
				return null;
			}
		}

		// An orthographic view along +z, centred on the camera, orthographicSize world units half high.
		float PixelHeight
		{
			get { return Screen.height * rect.height; }
		}

		float UnitsPerPixel
		{
			get { return PixelHeight > 0f ? orthographicSize * 2f / PixelHeight : 0f; }
		}

		Vector3 ScreenCentre
		{
			get { return new Vector3(Screen.width * (rect.x + rect.width * 0.5f), Screen.height * (rect.y + rect.height * 0.5f), 0f); }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			// The camera's rotation and any perspective are ignored, unlike Unity; with the
			// 960×640 screen and orthographicSize 5, a point 1 unit right of the camera lands 64
			// px right of centre, at x = 544.
			Vector3 d = position - transform.position;
			float k = UnitsPerPixel;
			Vector3 c = ScreenCentre;
			return k > 0f ? new Vector3(c.x + d.x / k, c.y + d.y / k, d.z) : new Vector3(c.x, c.y, d.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = ScreenCentre;
			float k = UnitsPerPixel;
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x - c.x) * k, p.y + (position.y - c.y) * k, p.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(origin, Vector3.forward);
		}
	}

	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones { get; set; }
		public Mesh sharedMesh { get; set; }
	}

	public class Shader : Object
	{
	}

	public class Material : Object
	{
		internal Material()
		{
		}

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Shader shader { get; set; }

		public Texture mainTexture { get; set; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector2[] uv { get; set; }
		public int[] triangles { get; set; }
		public BoneWeight[] boneWeights { get; set; }
		public Matrix4x4[] bindposes { get; set; }

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			triangles = new int[0];
		}

		public void RecalculateNormals()
		{
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// Takes the image's size from a PNG header; false when the data is no image.
		public bool LoadImage(byte[] bytes)
		{
			if (bytes == null || bytes.Length < 24)
				return false;
			if (bytes[0] == 0x89 && bytes[1] == (byte)'P' && bytes[2] == (byte)'N' && bytes[3] == (byte)'G')
			{
				width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
				height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
			}
			// Any data of 24 bytes or more reports success, and non-PNG data keeps the old size;
			// Unity decodes PNG or JPEG pixels and returns false for data it cannot read.
			return true;
		}
	}

	public class RenderTexture : Texture
	{
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
		}
	}
}
