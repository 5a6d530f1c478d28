// Stand-in for the Unity engine, not Unity itself: the frame loop, the messages sent by name, scene loading and the
// plain box physics that the scripts in src/ rely on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class Engine
    {
        const float gravity = -9.81f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static int frame, scene, pendingScene = -1;
        internal static bool quit;
        static Action<int> buildScene;
        static List<(BoxCollider2D, BoxCollider2D)> touching = new List<(BoxCollider2D, BoxCollider2D)>();

        internal static void Begin(Action<int> builder)
        {
            buildScene = builder;
            frame = 0;
            quit = false;
            Input.mousePosition = new Vector3();
            Input.Hold(new KeyCode[0], false);
            SceneManagement.SceneManager.LoadScene(0);
            Frame(new KeyCode[0], false);
        }

        internal static void Frame(IEnumerable<KeyCode> keys, bool mouse)
        {
            if (pendingScene >= 0)
            {
                while (objects.Count > 0)
                {
                    Remove(objects[0]);
                }
                invokes.Clear();
                touching.Clear();
                scene = pendingScene;
                pendingScene = -1;
                buildScene(scene);
            }
            Input.Hold(keys, mouse);
            Step();
            foreach (var script in Components<MonoBehaviour>())
            {
                Send(script, "Update");
            }
            foreach (var call in invokes.Where(c => c.time <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (call.script)
                {
                    Call(call.script, call.method);
                }
            }
            frame++;
        }

        internal static void Remove(GameObject root)
        {
            foreach (var o in objects.Where(o => o.transform.IsUnder(root.transform)).ToList())
            {
                objects.Remove(o);
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
        }

        internal static List<T> Components<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
        }

        internal static List<BoxCollider2D> Boxes() => Components<BoxCollider2D>().Where(b => b.enabled).ToList();

        static (float x, float y) Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return ((a.size.x + b.size.x) / 2 - Math.Abs(p.x - q.x), (a.size.y + b.size.y) / 2 - Math.Abs(p.y - q.y));
        }

        static void Step()
        {
            var boxes = Boxes();
            foreach (var body in Components<Rigidbody2D>())
            {
                var own = body.GetComponent<BoxCollider2D>();
                body.velocity = new Vector2(body.velocity.x, body.velocity.y + gravity * Time.deltaTime);
                body.transform.position += new Vector3(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime, 0);
                foreach (var wall in boxes.Where(b => b != own && !b.isTrigger))
                {
                    var (x, y) = Overlap(own, wall);
                    Vector3 p = body.transform.position, q = wall.transform.position;
                    if (x <= 0 || y <= 0)
                    {
                        continue;
                    }
                    if (x < y)
                    {
                        body.transform.position = new Vector3(q.x + Math.Sign(p.x - q.x) * (own.size.x + wall.size.x) / 2, p.y, p.z);
                        body.velocity = new Vector2(0, body.velocity.y);
                    }
                    else
                    {
                        body.transform.position = new Vector3(p.x, q.y + Math.Sign(p.y - q.y) * (own.size.y + wall.size.y) / 2, p.z);
                        body.velocity = new Vector2(body.velocity.x, 0);
                    }
                }
            }
            var now = new List<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var (x, y) = Overlap(boxes[i], boxes[j]);
                    if ((boxes[i].isTrigger || boxes[j].isTrigger) && x > 0 && y > 0)
                    {
                        now.Add((boxes[i], boxes[j]));
                    }
                }
            }
            foreach (var pair in now)
            {
                Tell(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            }
            foreach (var pair in touching.Except(now))
            {
                Tell(pair, "OnTriggerExit2D");
            }
            touching = now;
        }

        static void Tell((BoxCollider2D a, BoxCollider2D b) pair, string method)
        {
            foreach (var script in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, method, pair.b);
            }
            foreach (var script in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, method, pair.a);
            }
        }

        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            if (!script || !script.enabled || !script.gameObject.activeInHierarchy)
            {
                return;
            }
            if (!script.started)
            {
                script.started = true;
                Call(script, "Start");
            }
            Call(script, method, args);
        }

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
