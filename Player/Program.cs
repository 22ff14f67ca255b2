// The start: Unity's part and no more. It makes the root GameObject with ETModel.Init, runs the frame loop
// about 60 times a second, and reads console lines that stand for a user:
//   click <path>          presses the Button (or Toggle, or pointer click) at that GameObject path, or
//                         clicks the mouse on it if it stands in the world; a step of a path may be
//                         [text], the child that shows that text (or picture)
//   tap <x> <y>           clicks the mouse at that point of the screen (the world is seen from above: a
//                         point of the ground)
//   drag <path> <path>    drags what is at the first path and drops it on the second
//   press <path>          holds the mouse button down on that path; release <path> lets it go
//   type <path> <text>    types into the InputField at that path and ends the edit
//   key <KeyCode> [s]     holds the key for that many seconds (none: one frame), e.g. key W 2 walks ahead
//   show                  prints the visible UI with each Text's content and each Toggle's state
//   quit                  ends the program
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Program
    {
        private static readonly ConcurrentQueue<string> commands = new ConcurrentQueue<string>();
        private static bool running = true;

        /// <summary>Options: --sdk &lt;BF|UpLown|Sdk_Dalm&gt; sets the build's phone SDK (Init.e_SDK).</summary>
        public static void Main(string[] args)
        {
            ETModel.Init init = new GameObject("Init").AddComponent<ETModel.Init>();
            int sdk = Array.IndexOf(args, "--sdk");
            if (sdk >= 0 && sdk + 1 < args.Length)
            {
                init.e_SDK = Enum.Parse<ETModel.E_SDK>(args[sdk + 1]);
            }
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    commands.Enqueue(line);
                }
                commands.Enqueue("quit");
            }) { IsBackground = true }.Start();

            Stopwatch clock = Stopwatch.StartNew();
            double last = 0;
            while (running)
            {
                while (commands.TryDequeue(out string command))
                {
                    // What the program throws is logged and it goes on, as under Unity.
                    try
                    {
                        Console.WriteLine(Run(command));
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.LogError(e);
                    }
                }
                double now = clock.Elapsed.TotalSeconds;
                EngineLoop.Tick((float)(now - last));
                last = now;
                Thread.Sleep(16);
            }
            Application.Quit();
        }

        /// <summary>Carries out one user command and says what came of it.</summary>
        public static string Run(string command)
        {
            string[] parts = Words(command.Trim());
            switch (parts[0])
            {
                case "quit":
                    running = false;
                    return "";
                case "show":
                    return Show();
                case "click" when parts.Length > 1:
                    return Click(Find(parts[1]));
                case "tap" when parts.Length > 2:
                    Input.Click(new Vector3(float.Parse(parts[1]), float.Parse(parts[2]), 0));
                    return "ok";
                case "type" when parts.Length > 1:
                    return Type(Find(parts[1]), parts.Length > 2 ? parts[2] : "");
                case "drag" when parts.Length > 2:
                    return Drag(Find(parts[1]), Find(parts[2]));
                case "press" when parts.Length > 1:
                    return Pointer(Find(parts[1]), ExecuteEvents.pointerDownHandler);
                case "release" when parts.Length > 1:
                    return Pointer(Find(parts[1]), ExecuteEvents.pointerUpHandler);
                case "key" when parts.Length > 1 && Enum.TryParse(parts[1], out KeyCode key):
                    Input.Hold(key, parts.Length > 2 ? float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture) : 0);
                    return "ok";
                default:
                    return "commands: click <path>, tap <x> <y>, drag <path> <path>, press <path>, release <path>, type <path> <text>, key <KeyCode> [seconds], show, quit";
            }
        }

        /// <summary>The command, the first path and the rest: spaces inside [ ] belong to the path.</summary>
        private static string[] Words(string command)
        {
            List<string> words = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= command.Length && words.Count < 2; i++)
            {
                if (i == command.Length || command[i] == ' ' && depth == 0)
                {
                    words.Add(command.Substring(start, i - start));
                    start = i + 1;
                }
                else
                {
                    depth += command[i] == '[' ? 1 : command[i] == ']' ? -1 : 0;
                }
            }
            if (start < command.Length)
            {
                words.Add(command.Substring(start));
            }
            return words.ToArray();
        }

        /// <summary>
        /// The active GameObject at a path of names from a root, without making anything. A step written
        /// [text] is the child that shows that text (or picture), as rows made from one template are told apart.
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            foreach (GameObject root in Roots().Where(r => r.name == names[0] && r.activeInHierarchy))
            {
                Transform current = root.transform;
                foreach (string name in names.Skip(1))
                {
                    current = current.Cast<Transform>().FirstOrDefault(c => c.gameObject.activeInHierarchy && (c.name == name
                            || name.StartsWith("[") && name.EndsWith("]") && Shows(c, name.Substring(1, name.Length - 2))));
                    if (current == null)
                    {
                        break;
                    }
                }
                if (current != null)
                {
                    return current.gameObject;
                }
            }
            return null;
        }

        /// <summary>Whether the object, or something in it, shows that text or that picture.</summary>
        private static bool Shows(Transform t, string what) =>
                t.GetComponentsInChildren<Text>().Any(x => x.text == what) || t.GetComponentsInChildren<Image>().Any(x => x.sprite?.name == what);

        public static string Click(GameObject go)
        {
            if (go == null)
            {
                return "no such visible object";
            }
            Button button = go.GetComponents<Button>().FirstOrDefault();
            Toggle toggle = go.GetComponents<Toggle>().FirstOrDefault();
            if (button != null)
            {
                if (!button.interactable)
                {
                    return "the button can't be pressed";
                }
                button.onClick.Invoke();
            }
            else if (toggle != null)
            {
                // The click reaches the toggle's other click handlers too.
                toggle.isOn = !toggle.isOn;
                ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }
            else if (!ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler))
            {
                // Something in the world: the mouse clicks where it is seen.
                Input.Click(Camera.main.WorldToScreenPoint(go.transform.position));
            }
            return "ok";
        }

        /// <summary>A drag as the pointer makes it: it begins on one object, leaves it, enters the other, ends and drops there.</summary>
        public static string Drag(GameObject from, GameObject to)
        {
            if (from == null || to == null)
            {
                return "no such visible object";
            }
            PointerEventData data = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(from, data, ExecuteEvents.beginDragHandler);
            foreach (IPointerExitHandler handler in from.GetComponents<IPointerExitHandler>())
            {
                handler.OnPointerExit(data);
            }
            ExecuteEvents.Execute(to, data, ExecuteEvents.pointerEnterHandler);
            ExecuteEvents.Execute(from, data, ExecuteEvents.endDragHandler);
            return "ok";
        }

        private static string Pointer<T>(GameObject go, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
        {
            if (go == null)
            {
                return "no such visible object";
            }
            ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), function);
            return "ok";
        }

        public static string Type(GameObject go, string text)
        {
            InputField input = go?.GetComponents<InputField>().FirstOrDefault();
            if (input == null)
            {
                return "no such input field";
            }
            input.text = text;
            input.onEndEdit.Invoke(text);
            return "ok";
        }

        /// <summary>
        /// The visible UI (every active canvas, its active children, and what their Texts and InputFields say),
        /// then the models that stand in the world.
        /// </summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            GameObject[] roots = Roots().Where(r => r.activeInHierarchy).ToArray();
            foreach (GameObject root in roots.Where(r => r.GetComponents<Canvas>().Any()))
            {
                Print(root.transform, 0, sb);
            }
            sb.AppendLine("world:");
            foreach (GameObject root in roots.Where(r => !r.GetComponents<Canvas>().Any() && r.GetComponents<Renderer>().Length + r.GetComponents<Animator>().Length > 0))
            {
                sb.AppendLine($"  {root.name} at {root.transform.position}");
            }
            return sb.ToString();
        }

        private static void Print(Transform t, int depth, StringBuilder sb)
        {
            sb.Append(' ', depth * 2).Append(t.name);
            Text text = t.gameObject.GetComponents<Text>().FirstOrDefault();
            InputField input = t.gameObject.GetComponents<InputField>().FirstOrDefault();
            if (text != null && text.text.Length > 0)
            {
                sb.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
            }
            if (input != null)
            {
                sb.Append(" [").Append(input.text).Append(']');
            }
            if (t.gameObject.GetComponents<Button>().Any())
            {
                sb.Append(" (button)");
            }
            if (t.gameObject.GetComponents<Toggle>().FirstOrDefault() is Toggle toggle)
            {
                sb.Append(toggle.isOn ? " (on)" : " (off)");
            }
            sb.AppendLine();
            foreach (Transform child in t)
            {
                if (child.gameObject.activeSelf)
                {
                    Print(child, depth + 1, sb);
                }
            }
        }

        private static GameObject[] Roots()
        {
            return ETModel.Init.instance.gameObject.scene.GetRootGameObjects()
                    .Concat(UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects()).ToArray();
        }
    }
}
