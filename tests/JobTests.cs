/*
 * Runs the example scene through the stub's frame step one frame at a time and checks the visible
 * effect of each input. Each test first picks the keys held for a frame, then asserts on the
 * positions, sizes, velocities and materials that follow. Scene.objects and Input are static, so
 * every test rebuilds the scene from nothing in the constructor. Launched holds the checks shared
 * by both launch tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One frame at a time through the stand-in's frame step, on the scene that the example builds.
public class JobTests
{
    const float dt = 1f / 60f;
    readonly Game game;
    readonly MoveSphere sphere;
    readonly rotateAroundCamera orbit;

    public JobTests()
    {
        // Scene.objects is static and shared by all tests, so a scene left over from an earlier
        // test is dropped first.
        Scene.objects.Clear();
        // With no objects, this frame only sets Input.last to an empty set, so a key held at the
        // end of an earlier test can't suppress a GetKeyDown here.
        Frame();
        (game, sphere, orbit) = Example.BuildScene();
        // Runs every script's Start and first Update with no keys held, so each test begins with
        // the scripts already started.
        Frame();
    }

    static void Frame(params string[] keys)
    {
        Input.Hold(keys);
        Scene.Frame(dt);
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    // The one shape launched since the scene was built; its velocity is a whole 1 to 8 times 2 * speed, whatever the frame's length.
    GameObject Launched()
    {
        // Skip(3) passes Game, Sphere and Camera in creation order, and Single fails unless
        // exactly one object was added after them.
        var shape = Scene.objects.Skip(3).Single();
        var body = shape.GetComponent<Rigidbody>();
        foreach (float axis in new[] { body.velocity.x, body.velocity.y, body.velocity.z })
        {
            // For example, at speed 32 a velocity component of 192 gives 192 / 64 = 3.
            float factor = axis / (2 * game.speed);
            Assert.InRange(factor, 0.999f, 8.001f);
            Assert.Equal(Math.Round(factor), factor, 3);
        }
        return shape;
    }

    [Fact]
    public void SpaceLaunchesOneColouredShape()
    {
        Frame("space");
        var shape = Launched();
        Assert.Contains(shape.name, new[] { "Cube", "Sphere", "Cylinder" });
        float size = shape.transform.localScale.x;
        Assert.Contains(size, Enumerable.Range(1, 9).Select(n => (float)n));
        Assert.Equal(Vector3.one * size, shape.transform.localScale);
        // For example, a size of 4 puts the shape at (-46, -46, -46).
        Assert.Equal(new Vector3(-50f + size, -50f + size, -50f + size), shape.transform.position);
        var color = shape.GetComponent<Renderer>().material.color;
        Assert.All(new[] { color.r, color.g, color.b }, c => Assert.InRange(c, 0f, 1f));
        Assert.Equal(1f, color.a);
        Assert.NotNull(shape.GetComponent<Collider>());

        // Space is still held from the last frame, so it is not a new press, and the count must
        // stay at the three scene objects plus one shape.
        Frame("space");
        Assert.Equal(4, Scene.objects.Count);
    }

    [Fact]
    public void BracketsChangeTheSpeedOfLaterLaunches()
    {
        Frame("]");
        Frame("]");
        Frame("]");
        Frame("[");
        Assert.Equal(32f, game.speed);
        Input.Hold("space");
        // A frame three times longer than dt, so that Launched can show the launch velocity does
        // not scale with the frame's length.
        Scene.Frame(1f / 20f);
        Launched();
    }

    [Fact]
    public void ArrowsCommaAndPeriodMoveTheSphere()
    {
        float step = 2 * sphere.speed * dt;
        Frame("up", "right", ",");
        Near(new Vector3(step, step, step), sphere.transform.position);
        // Going back twice after one step forward leaves a net single step on each axis in the
        // negative direction.
        Frame("down", "left", ".");
        Frame("down", "left", ".");
        Near(new Vector3(-step, -step, -step), sphere.transform.position);
    }

    [Fact]
    public void SphereDrivenPastTheEdgeIsHeldAt42()
    {
        for (int i = 0; i < 200; i++)
            Frame("right");
        Assert.Equal(42f, sphere.transform.position.x);
        // A frame with no keys held, to check that the sphere stays at 42 and does not spring
        // back.
        Frame();
        Assert.Equal(42f, sphere.transform.position.x);
    }

    [Fact]
    public void TFlipsTheSphereMaterialOncePerPress()
    {
        var renderer = sphere.GetComponent<Renderer>();
        Assert.Same(sphere.materials[0], renderer.sharedMaterial);
        Frame("t");
        Assert.Same(sphere.materials[1], renderer.sharedMaterial);
        // T is still held, so no new press is seen and the material stays the same.
        Frame("t");
        Assert.Same(sphere.materials[1], renderer.sharedMaterial);
        // Releasing T for one frame lets the next hold count as a new press.
        Frame();
        Frame("t");
        Assert.Same(sphere.materials[0], renderer.sharedMaterial);
    }

    [Fact]
    public void KeysMoveTheCamera()
    {
        float step = 2 * orbit.posSpeed * dt;
        Frame("w", "d", "e");
        Near(new Vector3(step, step, -240f + step), orbit.cam.transform.position);
        Frame("s", "a", "c");
        Frame("s", "a", "c");
        Near(new Vector3(-step, -step, -240f - step), orbit.cam.transform.position);
    }

    [Fact]
    public void MouseDragOrbitsTheCameraAroundTheTarget()
    {
        Input.mousePosition = new Vector3(320f, 240f, 0f);
        Frame("mouse 0");
        // Half the screen's width to the right: a yaw of 90 degrees about world up.
        Input.mousePosition = new Vector3(640f, 240f, 0f);
        Frame("mouse 0");
        Near(new Vector3(-240f, 0f, 0f), orbit.cam.transform.position);
        // A quarter of its height up: a pitch of -45 degrees about the camera's own x, now world -z.
        Input.mousePosition = new Vector3(640f, 360f, 0f);
        Frame("mouse 0");
        // About 169.71: the radius of 240 shared equally between x and y at 45 degrees.
        float leg = 240f * MathF.Sqrt(0.5f);
        Near(new Vector3(-leg, -leg, 0f), orbit.cam.transform.position);
    }
}
