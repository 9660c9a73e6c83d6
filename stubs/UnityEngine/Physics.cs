// Stand-in for the Unity engine: colliders as axis-aligned boxes, the character controller, triggers and rays.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);		//centred on the transform's position

		internal bool Contains(Vector3 point)
		{
			Vector3 min = Min(), max = min + size;
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y
				&& point.z >= min.z && point.z <= max.z;
		}

		// slab test: the distance along the ray to the box, if the ray meets it
		internal bool Hit(Vector3 origin, Vector3 direction, out float distance)
		{
			Vector3 min = Min(), max = min + size;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] low = { min.x, min.y, min.z }, high = { max.x, max.y, max.z };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float t1 = (low[i] - o[i]) / d[i], t2 = (high[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}

		private Vector3 Min()
		{
			return transform.position - size * 0.5f;
		}
	}

	public class CharacterController : Collider
	{
		// moves the transform; crossing a trigger's box sends OnTriggerEnter / OnTriggerExit to both sides
		public void Move(Vector3 motion)
		{
			Vector3 from = transform.position;
			transform.position = from + motion;
			foreach (BoxCollider box in Engine.Live<BoxCollider>())
			{
				if (!box.isTrigger || box.gameObject == gameObject)
					continue;
				bool was = box.Contains(from), now = box.Contains(transform.position);
				string message = was == now ? null : now ? "OnTriggerEnter" : "OnTriggerExit";
				if (message == null)
					continue;
				Engine.Send(box.gameObject, message, this);
				Engine.Send(gameObject, message, box);
			}
		}

		public void SimpleMove(Vector3 speed)
		{
			Move(speed * Time.deltaTime);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// the nearest box, triggers aside, that the ray hits
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.Live<BoxCollider>())
			{
				float distance;
				if (!box.isTrigger && box.Hit(origin, direction, out distance) && distance < nearest)
				{
					nearest = distance;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider;
		}
	}
}
