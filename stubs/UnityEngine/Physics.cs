// Stand-in for the Unity engine's physics, kept plain: wheel colliders drive their rigid body as a
// simple car, axis-aligned box triggers send OnTriggerEnter once per entry, and rays test enabled box
// colliders of the layers in a mask. Written for this stand-in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public float drag;
		public float mass = 1;
		public Vector3 centerOfMass;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
	}

	/// <summary>An axis-aligned box in world space around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Unlike Unity's BoxCollider, which has a center offset and turns and scales with its
		/// transform, this box is always centred on the object's position and stays axis-aligned,
		/// with size used as given in world units.
		/// </summary>
		internal Vector3 Min { get { return transform.position - size / 2; } }
		internal Vector3 Max { get { return transform.position + size / 2; } }
	}

	/// <summary>A plain car model for its body: motor torque pushes along the body's forward axis, brake
	/// torque slows it towards 0, and the steer angle turns it in proportion to its speed.</summary>
	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float radius = 0.35f;
		public float rpm { get; internal set; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public static class Physics
	{
		const float WheelBase = 2.5f;
		internal static readonly HashSet<Tuple<Collider, Collider>> overlaps = new HashSet<Tuple<Collider, Collider>>();

		internal static void Step(float dt)
		{
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (GameObject g in StandIn.SceneObjects())
				if (g.activeInHierarchy) bodies.AddRange(g.GetComponents<Rigidbody>());
			foreach (Rigidbody body in bodies) if (!body.isKinematic) Move(body, dt);

			List<BoxCollider> boxes = LiveBoxes();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			foreach (BoxCollider trigger in boxes)
			{
				if (!trigger.isTrigger) continue;
				foreach (BoxCollider c in boxes)
				{
					Rigidbody body = c.attachedRigidbody;
					if (c == trigger || c.isTrigger || body == null || !Overlap(trigger, c)) continue;
					Tuple<Collider, Collider> pair = Tuple.Create((Collider)trigger, (Collider)c);
					now.Add(pair);
					if (overlaps.Contains(pair)) continue;
					trigger.gameObject.SendMessage("OnTriggerEnter", c, true, false);
					c.gameObject.SendMessage("OnTriggerEnter", trigger, true, false);
					if (body.gameObject != c.gameObject) body.gameObject.SendMessage("OnTriggerEnter", trigger, true, false);
				}
			}
			overlaps.Clear();
			overlaps.UnionWith(now);
		}

		/// <summary>
		/// Unlike Unity's wheel colliders, which drive the body through tyre friction and
		/// suspension, this sums the torques of the enabled wheels and adds torque divided by mass
		/// straight to forward speed. For example, motor torque 50 on mass 1 at dt 0.02 adds 1 per
		/// step. Any sideways velocity is dropped.
		/// </summary>
		static void Move(Rigidbody body, float dt)
		{
			Transform t = body.transform;
			WheelCollider[] wheels = body.GetComponentsInChildren<WheelCollider>();
			float speed = Vector3.Dot(body.velocity, t.forward), motor = 0, brake = 0, steer = 0;
			int steering = 0;
			foreach (WheelCollider w in wheels)
			{
				if (!w.enabled) continue;
				motor += w.motorTorque; brake += Math.Abs(w.brakeTorque);
				if (w.steerAngle != 0) { steer += w.steerAngle; steering++; }
			}
			float mass = Math.Max(body.mass, 0.001f);
			speed += motor / mass * dt;
			float slow = brake / mass * dt;
			speed = Math.Abs(speed) <= slow ? 0 : speed - Math.Sign(speed) * slow;
			speed *= Math.Max(0, 1 - body.drag * dt);
			if (steering > 0)
			{
				float yaw = speed * (float)Math.Tan(steer / steering * Mathf.Deg2Rad) / WheelBase;
				t.rotation = Quaternion.AngleAxis(yaw * dt * Mathf.Rad2Deg, Vector3.up) * t.rotation;
				body.angularVelocity = new Vector3(0, yaw, 0);
			}
			body.velocity = t.forward * speed + new Vector3(0, body.velocity.y, 0);
			t.position += body.velocity * dt;
			foreach (WheelCollider w in wheels) w.rpm = speed / (2 * Mathf.PI * w.radius) * 60;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
		}

		static List<BoxCollider> frameBoxes;
		static int boxesFrame = -1;

		/// <summary>The enabled box colliders of active objects; the scene's list is gathered once a frame.</summary>
		static List<BoxCollider> LiveBoxes()
		{
			if (boxesFrame != Time.frameCount)
			{
				frameBoxes = new List<BoxCollider>();
				foreach (GameObject g in StandIn.SceneObjects()) frameBoxes.AddRange(g.GetComponents<BoxCollider>());
				boxesFrame = Time.frameCount;
			}
			return frameBoxes.FindAll(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			bool hit = false;
			// Only box colliders can be hit here, unlike Unity, where any collider type in the
			// mask can be hit.
			foreach (BoxCollider b in LiveBoxes())
			{
				float dist; Vector3 normal;
				if ((layerMask & (1 << b.gameObject.layer)) == 0) continue;
				if (Slab(origin, d, b.Min, b.Max, out dist, out normal) && dist <= best)
				{
					best = dist; hit = true;
					hitInfo = new RaycastHit { point = origin + d * dist, normal = normal };
				}
			}
			return hit;
		}

		static bool Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float dist, out Vector3 normal)
		{
			float tmin = 0, tmax = float.MaxValue;
			normal = Vector3.zero;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-6f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) { dist = 0; return false; }
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				float sign = -Math.Sign(ds[i]);
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > tmin)
				{
					tmin = t1;
					normal = new Vector3(i == 0 ? sign : 0, i == 1 ? sign : 0, i == 2 ? sign : 0);
				}
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) { dist = 0; return false; }
			}
			dist = tmin;
			return true;
		}
	}
}
