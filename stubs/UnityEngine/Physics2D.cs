// Stand-in for the engine's 2D physics: bodies move by their velocity each frame, falling under
// gravity unless kinematic; colliders are boxes, and two colliders of different objects that begin
// to overlap send OnTriggerEnter2D to the behaviours of both.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		Vector2 force;

		public void WakeUp() { }

		/// <summary>Applied at the next step as force x 0.02 s at mass 1.</summary>
		public void AddForce(Vector2 force)
		{
			this.force.x += force.x;
			this.force.y += force.y;
		}

		internal void Step(float deltaTime)
		{
			if (!isKinematic)
			{
				velocity.x += force.x * 0.02f;
				velocity.y += force.y * 0.02f - 9.81f * deltaTime;
			}
			force = new Vector2();
			transform.position.x += velocity.x * deltaTime;
			transform.position.y += velocity.y * deltaTime;
		}
	}

	public class Collider2D : Component
	{
		public Vector2 offset;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	static class Physics2D
	{
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		internal static void Step()
		{
			var components = Host.objects.SelectMany(o => o.components).ToList();
			components.OfType<Rigidbody2D>().ToList().ForEach(body => body.Step(Time.deltaTime));
			var boxes = components.OfType<BoxCollider2D>().ToList();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			foreach (var a in boxes)
				foreach (var b in boxes)
					if (a.gameObject != b.gameObject && Overlap(a, b))
					{
						now.Add((a, b));
						if (!touching.Contains((a, b))) a.gameObject.SendMessage("OnTriggerEnter2D", b);
					}
			touching = now;
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b) =>
			System.Math.Abs(a.transform.position.x + a.offset.x - b.transform.position.x - b.offset.x) < (a.size.x + b.size.x) / 2 &&
			System.Math.Abs(a.transform.position.y + a.offset.y - b.transform.position.y - b.offset.y) < (a.size.y + b.size.y) / 2;
	}
}
