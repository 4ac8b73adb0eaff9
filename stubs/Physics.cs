// Stand-in for the game engine's (UnityEngine 3.x) physics: plain rigid bodies, box and sphere
// colliders as axis-aligned boxes, gravity onto static colliders, pushes, explosions and
// triggers. It is no physics engine; it moves the game's ball, pins and blocks well enough to play.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
		/// <summary>The box around the scaled and turned shape.</summary>
		internal override void Bounds(out Vector3 min, out Vector3 max)
		{
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = -min;
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = center + new Vector3((i & 1) == 0 ? -size.x / 2 : size.x / 2, (i & 2) == 0 ? -size.y / 2 : size.y / 2, (i & 4) == 0 ? -size.z / 2 : size.z / 2);
				Vector3 p = transform.TransformPoint(corner);
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.localScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 c = transform.position;
			min = c - new Vector3(r, r, r);
			max = c + new Vector3(r, r, r);
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
		public Vector3 centerOfMass;
		internal bool sleeping;

		public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }
		public void Sleep() { velocity = Vector3.zero; sleeping = true; }
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; sleeping = false; }
		/// <summary>Pushes away from the centre, less with distance and not at all beyond the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = worldCenterOfMass - (explosionPosition - Vector3.up * upwardsModifier);
			float distance = away.magnitude;
			// A radius of zero here leaves every body away from the centre untouched, whereas
			// Unity applies the full force at any distance.
			if (distance > explosionRadius) return;
			Vector3 direction = distance > 1e-4f ? away / distance : Vector3.up;
			AddForce(direction * explosionForce * (1 - distance / explosionRadius));
			// Unity never turns a body at once. This stub snaps a standing body a quarter turn in
			// a single call.
			Physics.Tip(this, direction);
		}
	}

	public static class Physics
	{
		const float gravity = 9.81f;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { touching.Clear(); }

		static IEnumerable<Collider> Colliders()
		{
			return Engine.objects.Where(go => go.active).Select(go => go.collider).Where(c => c != null);
		}

		static bool Overlap(Collider a, Collider b)
		{
			a.Bounds(out Vector3 amin, out Vector3 amax);
			b.Bounds(out Vector3 bmin, out Vector3 bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		/// <summary>True where a solid collider on a masked layer overlaps the sphere.</summary>
		public static bool CheckSphere(Vector3 position, float radius, int layerMask)
		{
			foreach (Collider c in Colliders())
			{
				// Each collider is tested as its axis-aligned box, so a sphere collider counts as
				// its box, unlike Unity, which tests the real shape.
				if (c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				c.Bounds(out Vector3 min, out Vector3 max);
				Vector3 closest = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
				if ((closest - position).magnitude <= radius) return true;
			}
			return false;
		}

		/// <summary>A standing body that is pushed falls over: a quarter turn across the push.</summary>
		internal static void Tip(Rigidbody body, Vector3 push)
		{
			if (body.freezeRotation || (body.transform.rotation * Vector3.up).y < 0.7f) return;
			Vector3 axis = Vector3.Cross(Vector3.up, new Vector3(push.x, 0, push.z));
			if (axis.magnitude < 1e-4f) axis = Vector3.right;
			body.transform.rotation = Quaternion.AngleAxis(90, axis) * body.transform.rotation;
		}

		/// <summary>The top of the solid collider without a body under the point, if the bottom is near it.</summary>
		static float? Floor(List<Collider> floors, Vector3 point, float bottom, float reach)
		{
			float? best = null;
			foreach (Collider c in floors)
			{
				c.Bounds(out Vector3 min, out Vector3 max);
				if (point.x < min.x || point.x > max.x || point.z < min.z || point.z > max.z) continue;
				if (bottom <= max.y + 0.01f && bottom >= max.y - reach && (best == null || max.y > best)) best = max.y;
			}
			return best;
		}

		/// <summary>
		/// One step of fixedDeltaTime: move, land, push and trigger. A body pushes only bodies no
		/// heavier than itself.
		/// </summary>
		internal static void Step()
		{
			float dt = Time.fixedDeltaTime;
			List<Rigidbody> bodies = Engine.objects.Where(go => go.active).Select(go => go.rigidbody).Where(b => b != null).ToList();
			List<Collider> all = Colliders().ToList();
			List<Collider> floors = all.Where(c => !c.isTrigger && c.rigidbody == null).ToList();
			foreach (Rigidbody body in bodies)
			{
				if (body.sleeping) continue;
				Collider own = body.collider;
				Vector3 min = body.transform.position, max = min;
				if (own != null) own.Bounds(out min, out max);
				float lift = body.transform.position.y - min.y;
				bool resting = own != null && !own.isTrigger && Floor(floors, body.transform.position, min.y, 0.01f) != null;
				if (body.useGravity && !resting) body.velocity += Vector3.up * -gravity * dt;
				if (resting && body.velocity.y < 0) body.velocity.y = 0;
				body.transform.position += body.velocity * dt;
				if (own == null || own.isTrigger || body.velocity.y > 0) continue;
				float bottom = body.transform.position.y - lift;
				float? top = Floor(floors, body.transform.position, bottom, Math.Max(0.3f, -body.velocity.y * dt * 2));
				if (top != null)
				{
					body.transform.position += Vector3.up * (top.Value - bottom);
					body.velocity.y = 0;
				}
			}
			foreach (Rigidbody a in bodies)
			{
				float speed = a.velocity.magnitude;
				if (a.sleeping || speed < 0.01f || a.collider == null || a.collider.isTrigger) continue;
				foreach (Rigidbody b in bodies)
				{
					if (b == a || b.mass > a.mass || b.collider == null || b.collider.isTrigger || !Overlap(a.collider, b.collider)) continue;
					Vector3 direction = (b.transform.position - a.transform.position).normalized;
					if (Vector3.Dot(a.velocity, direction) <= 0 || Vector3.Dot(b.velocity, direction) >= speed - 0.01f) continue;
					b.velocity = direction * speed;
					b.sleeping = false;
					Tip(b, direction);
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Rigidbody body in bodies)
			{
				Collider own = body.collider;
				if (own == null) continue;
				foreach (Collider trigger in all)
				{
					if (!trigger.isTrigger || trigger == own || !Overlap(own, trigger)) continue;
					now.Add((own, trigger));
					// Only OnTriggerEnter is sent. Unity also sends OnTriggerStay and
					// OnTriggerExit, which this stub never raises.
					if (!touching.Contains((own, trigger)))
						trigger.gameObject.SendMessage("OnTriggerEnter", own, SendMessageOptions.DontRequireReceiver);
				}
			}
			touching = now;
		}
	}
}
