// Stand-in for the Unity engine (see README): Camera, a view from its transform (looking along +z) onto the fixed Screen:
// perspective or orthographic projection of points, nothing is drawn.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
		public RenderTexture targetTexture { get; set; }
		/// <summary>Viewport part of the screen, 0..1.</summary>
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
		public int pixelWidth => (int)pixelRect.width;
		public int pixelHeight => (int)pixelRect.height;
		public float aspect => pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;

		/// <summary>The first enabled camera tagged "MainCamera", else the first enabled camera; null if none.</summary>
		public static Camera main
		{
			get
			{
				Camera any = null;
				foreach (Camera cam in allCameras)
				{
					if (cam.CompareTag("MainCamera")) return cam;
					if (any == null) any = cam;
				}
				return any;
			}
		}
		public static Camera current => main;

		/// <summary>The enabled cameras on active objects.</summary>
		public static Camera[] allCameras
		{
			get
			{
				System.Collections.Generic.List<Camera> list = new System.Collections.Generic.List<Camera>();
				foreach (Camera cam in FindObjectsOfType<Camera>())
					if (cam.isActiveAndEnabled) list.Add(cam);
				return list.ToArray();
			}
		}

		Vector3 Position => transform != null ? transform.position : Vector3.zero;
		Quaternion Rotation => transform != null ? transform.rotation : Quaternion.identity;

		// Half the view's height at distance 1 (perspective) or in world units (orthographic).
		float HalfHeight(float distance) => orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

		/// <summary>Viewport (0..1 across the camera's rect) x, y and the distance in front of the camera as z.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(Rotation) * (position - Position);
			float h = HalfHeight(local.z);
			if (h == 0f) return new Vector3(0.5f, 0.5f, local.z);
			return new Vector3(0.5f + local.x / (2f * h * aspect), 0.5f + local.y / (2f * h), local.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z);
			Vector3 local = new Vector3((position.x - 0.5f) * 2f * h * aspect, (position.y - 0.5f) * 2f * h, position.z);
			return Position + Rotation * local;
		}
		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.width != 0f ? (position.x - r.x) / r.width : 0f, r.height != 0f ? (position.y - r.y) / r.height : 0f, position.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));
		public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

		/// <summary>From the near plane through the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));
		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
			return new Ray(near, far - near);
		}
	}
}
