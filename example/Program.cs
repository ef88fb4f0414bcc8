// The start: does Unity's part for the scripts. It loads the scene, then takes one engine event a line from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Load empties GameObject.all, rebuilds the scene and sends Start, before any input is read.
Scene.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length == 0)
        {
            continue;
        }
        else if (words[0] == "frame")
        {
            // "frame 3" runs three frames and a bare "frame" runs one; each frame sends Update to
            // every active object, then FixedUpdate to them.
            for (int frame = 0; frame < (words.Length > 1 ? int.Parse(words[1]) : 1); frame++)
            {
                foreach (string message in new[] { "Update", "FixedUpdate" })
                {
                    // A snapshot is taken for each message, so scripts may create or destroy
                    // objects meanwhile; an object made during Update still gets FixedUpdate in
                    // that frame.
                    foreach (GameObject go in GameObject.all.Where(go => go.activeSelf).ToArray())
                    {
                        go.SendMessage(message);
                    }
                }
            }
        }
        else if (words[0] == "set" && words.Length == 3)
        {
            Get(words[1]).GetComponent<Slider>().value = float.Parse(words[2]);
        }
        else if (words[0] == "set")
        {
            Get(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
        }
        else if (words[0] == "show")
        {
            GameObject go = Get(words[1]);
            Console.WriteLine(go.name + " active=" + go.activeSelf);
            foreach (Component component in go.GetComponents<Component>().Where(c => c.GetType().Assembly == typeof(Component).Assembly))
            {
                // Only fields declared on Component subclasses print, so a Transform shows
                // position, rotation and localScale but not name or gameObject.
                Console.WriteLine("  " + component.GetType().Name + string.Concat(component.GetType().GetFields()
                    .Where(f => f.DeclaringType.IsSubclassOf(typeof(Component))).Select(f => " " + f.Name + "=" + f.GetValue(component))));
            }
        }
        else
        {
            // Any other line is "Object Message [arg]": "Box1 OnTriggerEnter TruckBed" passes
            // TruckBed's Collider, "Obstacle OnCollisionEnter Hand" passes a Collision naming
            // Hand, and a number is passed as a float.
            object value = words.Length < 3 ? null
                : float.TryParse(words[2], out float number) ? number
                : words[1].StartsWith("OnCollision") ? new Collision { gameObject = Get(words[2]) }
                : Get(words[2]).GetComponent<Collider>();
            Get(words[0]).SendMessage(words[1], value);
        }
    }
    catch (Exception e)
    {
        // Bad numbers, unknown names and missing components print the error, and the loop reads
        // on.
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}

// Any object in the scene, shown or hidden.
static GameObject Get(string name) => GameObject.all.Find(go => go.name == name) ?? throw new ArgumentException(name + " is not in the scene");
