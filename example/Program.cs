// The engine's part: builds the scene as the editor would, runs a frame of 1/60 s for each line of
// standard input (the keys held in it), then prints the Game's speed and every object in the scene.
using System;
using System.Linq;
using UnityEngine;

var (game, _, _) = Example.BuildScene();
for (string line; (line = Console.ReadLine()) != null;)
{
    var keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
    int mouse = keys.IndexOf("mouse");
    if (mouse >= 0)
    {
        Input.mousePosition = new Vector3(float.Parse(keys[mouse + 1]), float.Parse(keys[mouse + 2]), 0f);
        keys[mouse] = "mouse 0";
        keys.RemoveRange(mouse + 1, 2);
    }
    Input.Hold(keys.ToArray());
    Scene.Frame(1f / 60f);
}
Console.WriteLine($"speed {game.speed}");
foreach (var obj in Scene.objects)
{
    var material = obj.GetComponent<Renderer>()?.sharedMaterial;
    Console.WriteLine($"{obj.name} at {obj.transform.position} size {obj.transform.localScale}"
        + (material == null ? "" : $" material {material.name ?? material.color.ToString()}")
        + (obj.GetComponent<Rigidbody>() is Rigidbody body ? $" velocity {body.velocity}" : "")
        + (obj.GetComponent<Camera>() == null ? "" : $" rotation {obj.transform.rotation}"));
}

public static class Example
{
    public static (Game, MoveSphere, rotateAroundCamera) BuildScene()
    {
        var game = new GameObject("Game").AddComponent<Game>();
        var sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere).AddComponent<MoveSphere>();
        sphere.materials = new[] { new Material { name = "blue" }, new Material { name = "red" } };
        var camera = new GameObject("Camera");
        camera.transform.position = new Vector3(0f, 0f, -240f);
        var orbit = camera.AddComponent<rotateAroundCamera>();
        orbit.cam = camera.AddComponent<Camera>();
        orbit.target = game.transform;
        return (game, sphere, orbit);
    }
}
