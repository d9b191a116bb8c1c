// Stand-in for Unity 4's physics: sphere colliders, rigidbodies that move by their velocity, trigger
// enters and Linecast.
using System.Linq;

namespace UnityEngine
{
	/// <summary>A sphere of radius around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Every layer but 2, Ignore Raycast.</summary>
		public const int DefaultRaycastLayers = ~(1 << 2);

		/// <summary>
		/// The nearest collider that the segment enters, of a layer in the mask; one that the start
		/// lies inside is not hit.
		/// </summary>
		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = default (RaycastHit);
			float length = Vector3.Distance (start, end), nearest = float.MaxValue;
			Vector3 direction = (end - start).normalized;
			foreach (GameObject g in Engine.Live ()) {
				foreach (Collider c in g.components.OfType<Collider> ()) {
					Vector3 offset = start - c.transform.position;
					float along = Vector3.Dot (offset, direction), outside = Vector3.Dot (offset, offset) - c.radius * c.radius;
					float entry = -along - (float)System.Math.Sqrt (System.Math.Max (0, along * along - outside));
					if (((1 << g.layer) & layerMask) != 0 && outside > 0 && along * along >= outside && entry >= 0 && entry <= length && entry < nearest) {
						nearest = entry;
						hitInfo.collider = c;
					}
				}
			}
			return hitInfo.collider != null;
		}

		internal static void Step ()
		{
			var live = Engine.Live ().ToList ();
			foreach (GameObject g in live) {
				Rigidbody body = g.GetComponent<Rigidbody> ();
				if (body != null) {
					g.transform.position += body.velocity * Time.deltaTime;
				}
			}
			var colliders = live.SelectMany (g => g.components.OfType<Collider> ()).ToList ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger)) {
						Engine.Touch (a, b, Vector3.Distance (a.transform.position, b.transform.position) < a.radius + b.radius);
					}
				}
			}
		}
	}
}
