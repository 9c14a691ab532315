// Replacement for the Farseer Physics 2.x API that the game calls (no registry serves it):
// a small 2D rigid-body simulator written from the game's calls. Units are pixels, seconds
// and radians, y down. Each geom is a polygon (concave allowed) about its body's position,
// or a circle. Two polygons touch where a vertex of one lies inside the other (pushed out
// by its nearest edge); a circle touches the edges and corners within its radius. Impulses
// with restitution, friction and a small position correction resolve the contacts, a few
// iterations a sub-step. Distances are measured exactly, so the collision grid size that
// the game passes is not needed.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Dynamics;

namespace FarseerGames.FarseerPhysics
{
    public class PhysicsSimulator
    {
        const float MaxSubStep = 1f / 240f;
        const int Iterations = 8;
        const float Slop = 0.5f;
        const float Correction = 0.2f;
        const float BounceThreshold = 30f;
        const float RotationalDrag = 1f;

        readonly List<Body> bodies = new List<Body>();
        readonly List<Geom> geoms = new List<Geom>();
        readonly List<Contact> contacts = new List<Contact>();
        readonly Vector2 gravity;

        public PhysicsSimulator(Vector2 gravity)
        {
            this.gravity = gravity;
        }

        public void Add(Body body)
        {
            bodies.Add(body);
        }

        public void Add(Geom geom)
        {
            geoms.Add(geom);
        }

        public void Clear()
        {
            bodies.Clear();
            geoms.Clear();
        }

        public void Update(float dt)
        {
            if (dt <= 0) return;
            // Splits dt into equal sub-steps of at most 1/240 s, so a 1/60 s frame runs as four
            // steps of 1/240 s, whereas Farseer's Update advances the whole dt in one step.
            int steps = (int)Math.Ceiling(dt / MaxSubStep);
            float h = dt / steps;
            for (int i = 0; i < steps; i++) Step(h);
            foreach (Body body in bodies) body.torque = 0;
        }

        void Step(float dt)
        {
            foreach (Body body in bodies)
            {
                if (body.IsStatic) continue;
                if (!body.IgnoreGravity) body.LinearVelocity += gravity * dt;
                body.AngularVelocity += body.torque / body.MomentOfInertia * dt;
                body.AngularVelocity /= 1 + RotationalDrag * dt;
            }

            contacts.Clear();
            foreach (Geom geom in geoms) geom.UpdateBounds();
            for (int i = 0; i < geoms.Count; i++)
                for (int j = i + 1; j < geoms.Count; j++)
                {
                    Geom a = geoms[i], b = geoms[j];
                    if (a.Body == b.Body || (a.Body.IsStatic && b.Body.IsStatic) || !a.Overlaps(b)) continue;
                    if (a.radius > 0 && b.radius > 0) b.CollideCircles(a, contacts);
                    else if (a.radius > 0) b.CollideCircle(a, contacts);
                    else if (b.radius > 0) a.CollideCircle(b, contacts);
                    else
                    {
                        b.CollideVertices(a, contacts);
                        a.CollideVertices(b, contacts);
                    }
                }

            foreach (Contact c in contacts) c.Prepare(dt, Slop, Correction, BounceThreshold);
            for (int k = 0; k < Iterations; k++)
                foreach (Contact c in contacts) c.Solve();

            foreach (Body body in bodies)
            {
                if (body.IsStatic) continue;
                body.Position += body.LinearVelocity * dt;
                body.Rotation += body.AngularVelocity * dt;
            }
        }
    }

    // Where geoms A and B touch: Normal points from A to B, Depth is how far they overlap.
    class Contact
    {
        public readonly Body A, B;
        readonly Vector2 Point, Normal;
        readonly float Depth, Friction, Restitution;

        Vector2 rA, rB;
        float normalMass, tangentMass, bias, normalImpulse, tangentImpulse;

        public Contact(Geom a, Geom b, Vector2 point, Vector2 normal, float depth)
        {
            A = a.Body;
            B = b.Body;
            Point = point;
            Normal = normal;
            Depth = depth;
            Friction = (float)Math.Sqrt(a.FrictionCoefficient * b.FrictionCoefficient);
            Restitution = Math.Max(a.RestitutionCoefficient, b.RestitutionCoefficient);
        }

        public void Prepare(float dt, float slop, float correction, float bounceThreshold)
        {
            rA = Point - A.Position;
            rB = Point - B.Position;
            Vector2 t = new Vector2(-Normal.Y, Normal.X);
            normalMass = 1f / EffectiveMass(Normal);
            tangentMass = 1f / EffectiveMass(t);
            float approach = Vector2.Dot(RelativeVelocity(), Normal);
            bias = correction / dt * Math.Max(Depth - slop, 0f);
            if (approach < -bounceThreshold) bias = Math.Max(bias, -Restitution * approach);
        }

        float EffectiveMass(Vector2 d)
        {
            float ra = Cross(rA, d), rb = Cross(rB, d);
            return A.InverseMass + B.InverseMass + ra * ra * A.InverseInertia + rb * rb * B.InverseInertia;
        }

        Vector2 RelativeVelocity()
        {
            return B.LinearVelocity + Cross(B.AngularVelocity, rB) - A.LinearVelocity - Cross(A.AngularVelocity, rA);
        }

        public void Solve()
        {
            float vn = Vector2.Dot(RelativeVelocity(), Normal);
            float total = Math.Max(normalImpulse + normalMass * (bias - vn), 0f);
            Apply(Normal * (total - normalImpulse));
            normalImpulse = total;

            Vector2 t = new Vector2(-Normal.Y, Normal.X);
            float vt = Vector2.Dot(RelativeVelocity(), t);
            float limit = Friction * normalImpulse;
            float tangent = MathHelper.Clamp(tangentImpulse - tangentMass * vt, -limit, limit);
            Apply(t * (tangent - tangentImpulse));
            tangentImpulse = tangent;
        }

        void Apply(Vector2 impulse)
        {
            A.LinearVelocity -= impulse * A.InverseMass;
            A.AngularVelocity -= Cross(rA, impulse) * A.InverseInertia;
            B.LinearVelocity += impulse * B.InverseMass;
            B.AngularVelocity += Cross(rB, impulse) * B.InverseInertia;
        }

        static float Cross(Vector2 a, Vector2 b)
        {
            return a.X * b.Y - a.Y * b.X;
        }

        static Vector2 Cross(float w, Vector2 r)
        {
            return new Vector2(-w * r.Y, w * r.X);
        }
    }
}

namespace FarseerGames.FarseerPhysics.Dynamics
{
    public class Body
    {
        internal float torque;

        public Vector2 Position { get; set; }
        public float Rotation { get; set; }
        public Vector2 LinearVelocity { get; set; }
        /// <summary>
        /// AngularVelocity, Mass and MomentOfInertia are internal here, so the game can set them
        /// only through BodyFactory, whereas Farseer's Body exposes them as public properties.
        /// </summary>
        internal float AngularVelocity { get; set; }
        internal float Mass { get; set; }
        internal float MomentOfInertia { get; set; }
        public bool IsStatic { get; set; }
        public bool IgnoreGravity { get; set; }

        internal float InverseMass
        {
            get { return IsStatic ? 0 : 1 / Mass; }
        }

        internal float InverseInertia
        {
            get { return IsStatic ? 0 : 1 / MomentOfInertia; }
        }

        public void ApplyTorque(float amount)
        {
            torque += amount;
        }
    }
}

namespace FarseerGames.FarseerPhysics.Collisions
{
    public class Vertices : List<Vector2>
    {
        public void SubDivideEdges(float maxEdgeLength)
        {
            List<Vector2> corners = new List<Vector2>(this);
            Clear();
            for (int i = 0; i < corners.Count; i++)
            {
                Vector2 from = corners[i], to = corners[(i + 1) % corners.Count];
                int parts = Math.Max(1, (int)Math.Ceiling(Vector2.Distance(from, to) / maxEdgeLength));
                for (int k = 0; k < parts; k++)
                    Add(Vector2.Lerp(from, to, (float)k / parts));
            }
        }
    }

    public class Geom
    {
        readonly Vertices local;
        readonly Vector2[] world;
        Vector2 min, max;

        internal float radius;

        public Geom(Body body, Vertices vertices, float collisionGridSize)
        {
            Body = body;
            local = vertices;
            world = new Vector2[vertices.Count];
        }

        internal Body Body { get; }
        public float RestitutionCoefficient { get; set; }
        public float FrictionCoefficient { get; set; }

        public Vector2 Position
        {
            get { return Body.Position; }
        }

        public float Rotation
        {
            get { return Body.Rotation; }
        }

        internal void UpdateBounds()
        {
            Matrix m = Matrix.CreateRotationZ(Body.Rotation) * Matrix.CreateTranslation(Body.Position.X, Body.Position.Y, 0);
            min = new Vector2(float.MaxValue);
            max = new Vector2(float.MinValue);
            for (int i = 0; i < local.Count; i++)
            {
                world[i] = Vector2.Transform(local[i], m);
                min = Vector2.Min(min, world[i]);
                max = Vector2.Max(max, world[i]);
            }
            min = Vector2.Min(min, Body.Position - new Vector2(radius));
            max = Vector2.Max(max, Body.Position + new Vector2(radius));
        }

        internal bool Overlaps(Geom other)
        {
            return min.X <= other.max.X && other.min.X <= max.X && min.Y <= other.max.Y && other.min.Y <= max.Y;
        }

        // Adds a contact for each vertex of this geom that lies inside the other one.
        internal void CollideVertices(Geom other, List<Contact> contacts)
        {
            foreach (Vector2 point in world)
            {
                if (point.X < other.min.X || point.X > other.max.X || point.Y < other.min.Y || point.Y > other.max.Y) continue;
                Vector2 p = other.ToLocal(point);
                if (!other.Contains(p)) continue;
                float t;
                int edge = other.NearestEdge(p, out t);
                Vector2 outward = other.Nearest(edge, t) - p;
                float depth = outward.Length();
                outward = depth > 1e-3f ? outward / depth : other.EdgeNormal(edge);
                contacts.Add(new Contact(other, this, point, other.ToWorldNormal(outward), depth));
            }
        }

        // Contacts of this polygon with a circle: one for each edge, or corner, that the circle
        // reaches, or one with the nearest edge when its centre lies inside.
        internal void CollideCircle(Geom circle, List<Contact> contacts)
        {
            Vector2 c = ToLocal(circle.Body.Position);
            int n = local.Count;
            if (Contains(c))
            {
                float t;
                int edge = NearestEdge(c, out t);
                Vector2 q = Nearest(edge, t);
                contacts.Add(new Contact(this, circle, ToWorld(q), ToWorldNormal(EdgeNormal(edge)), circle.radius + Vector2.Distance(c, q)));
                return;
            }
            float[] ts = new float[n];
            for (int i = 0; i < n; i++) ts[i] = Param(i, c);
            for (int i = 0; i < n; i++)
            {
                bool corner = ts[i] == 0 && ts[(i + n - 1) % n] == 1;
                if (!corner && (ts[i] == 0 || ts[i] == 1)) continue;
                Vector2 q = Nearest(i, ts[i]);
                float distance = Vector2.Distance(c, q);
                if (distance >= circle.radius || distance < 1e-3f) continue;
                contacts.Add(new Contact(this, circle, ToWorld(q), ToWorldNormal((c - q) / distance), circle.radius - distance));
            }
        }

        internal void CollideCircles(Geom other, List<Contact> contacts)
        {
            Vector2 d = Body.Position - other.Body.Position;
            float distance = d.Length();
            if (distance >= radius + other.radius || distance < 1e-3f) return;
            d /= distance;
            contacts.Add(new Contact(other, this, other.Body.Position + d * other.radius, d, radius + other.radius - distance));
        }

        Vector2 ToLocal(Vector2 point)
        {
            return Vector2.Transform(point - Body.Position, Matrix.CreateRotationZ(-Body.Rotation));
        }

        Vector2 ToWorld(Vector2 point)
        {
            return Body.Position + ToWorldNormal(point);
        }

        Vector2 ToWorldNormal(Vector2 direction)
        {
            return Vector2.Transform(direction, Matrix.CreateRotationZ(Body.Rotation));
        }

        bool Contains(Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = local.Count - 1; i < local.Count; j = i++)
            {
                Vector2 a = local[j], b = local[i];
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < a.X + (p.Y - a.Y) / (b.Y - a.Y) * (b.X - a.X)) inside = !inside;
            }
            return inside;
        }

        // Edge i runs from vertex i to the next one; Param is where along it p is nearest.
        float Param(int edge, Vector2 p)
        {
            Vector2 a = local[edge], ab = local[(edge + 1) % local.Count] - a;
            return MathHelper.Clamp(Vector2.Dot(p - a, ab) / ab.LengthSquared(), 0, 1);
        }

        Vector2 Nearest(int edge, float t)
        {
            return Vector2.Lerp(local[edge], local[(edge + 1) % local.Count], t);
        }

        int NearestEdge(Vector2 p, out float t)
        {
            int best = 0;
            float bestDistance = float.MaxValue;
            t = 0;
            for (int i = 0; i < local.Count; i++)
            {
                float ti = Param(i, p), distance = Vector2.DistanceSquared(p, Nearest(i, ti));
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                    t = ti;
                }
            }
            return best;
        }

        // The outward normal of an edge, whichever way round the vertices go.
        Vector2 EdgeNormal(int edge)
        {
            Vector2 a = local[edge], ab = local[(edge + 1) % local.Count] - a;
            Vector2 normal = Vector2.Normalize(new Vector2(ab.Y, -ab.X));
            return Contains(a + ab / 2 + normal * 0.01f) ? -normal : normal;
        }
    }
}

namespace FarseerGames.FarseerPhysics.Factories
{
    public class BodyFactory
    {
        public static BodyFactory Instance { get; } = new BodyFactory();

        public Body CreateRectangleBody(float width, float height, float mass)
        {
            return new Body { Mass = mass, MomentOfInertia = mass * (width * width + height * height) / 12 };
        }

        public Body CreateCircleBody(float radius, float mass)
        {
            return new Body { Mass = mass, MomentOfInertia = mass * radius * radius / 2 };
        }
    }

    public class GeomFactory
    {
        public static GeomFactory Instance { get; } = new GeomFactory();

        public Geom CreateRectangleGeom(Body body, float width, float height)
        {
            Vertices vertices = new Vertices();
            vertices.Add(new Vector2(-width / 2, -height / 2));
            vertices.Add(new Vector2(width / 2, -height / 2));
            vertices.Add(new Vector2(width / 2, height / 2));
            vertices.Add(new Vector2(-width / 2, height / 2));
            return new Geom(body, vertices, 0);
        }

        public Geom CreateCircleGeom(Body body, float radius, int numberOfEdges)
        {
            Vertices vertices = new Vertices();
            for (int i = 0; i < numberOfEdges; i++)
            {
                float angle = MathHelper.TwoPi * i / numberOfEdges;
                vertices.Add(new Vector2(radius * (float)Math.Cos(angle), radius * (float)Math.Sin(angle)));
            }
            // The radius makes the simulator collide this geom as an exact circle and use its
            // polygon only for the bounds, whereas in Farseer a circle geom is just this polygon
            // of numberOfEdges edges.
            return new Geom(body, vertices, 0) { radius = radius };
        }
    }
}
