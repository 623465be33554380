/*
 * Steps playerPlaneControl frame by frame through the stub's static input and time, checking
 * position, bank and static fields. Each test gets a fresh plane, but static state carries over.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// One class, as the input is static: its tests run in turn.
public class PlaneTests
{
    readonly playerPlaneControl plane = new playerPlaneControl { movementSpeed = 6 };

    /// <summary>
    /// Sets a 1/60 s frame, the tilt and the key set, runs count frames and returns a copy of the
    /// position.
    /// </summary>
    Vector3 Frames(int count, float tilt, params KeyCode[] keys) {
        Time.deltaTime = 1f / 60;
        Input.acceleration.y = tilt;
        Input.keys = new(keys);
        for (int i = 0; i < count; i++)
        {
            plane.Update();
        }
        return plane.transform.position;
    }

    [Fact]
    public void StartTurnsToLandscapeAndResetsSeekerTime() {
        playerPlaneControl.seekerTime = 9;
        plane.Start();
        Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
        Assert.Equal(0, playerPlaneControl.seekerTime);
    }

    [Fact]
    public void KeysAndTiltSteer() {
        // At speed 6 a frame moves 0.1; x adds up across calls, so opposite keys and a 0.05 tilt
        // leave it put.
        Assert.Equal(-0.1, Frames(1, 0, LeftArrow).x, 4);
        Assert.Equal(-0.1, Frames(1, 0, A, RightArrow).x, 4);
        Assert.Equal(-0.1, Frames(1, 0, LeftArrow, D).x, 4);
        Assert.Equal(-0.2, Frames(1, 0.5f).x, 4);
        Assert.Equal(-0.2, Frames(1, 0.05f).x, 4);
        Assert.Equal(-0.1, Frames(1, -0.5f).x, 4);
        Assert.Same(plane.transform, playerPlaneControl.playerTransform);
    }

    [Fact]
    public void MouseSteersUntilMobileTurnsItOff() {
        plane.isMouse = true;
        Screen.width = 800;
        Input.mousePosition.x = 600;
        Assert.Equal(0.25, Frames(1, 0).x, 4);
        plane.isMobile = true;
        Input.mousePosition.x = 0;
        // Once mobile, the mouse at 0 is expected to leave x at 0.25.
        Assert.Equal(0.25, Frames(1, 0).x, 4);
    }

    [Fact]
    public void LimitsHoldAndBankingEasesTowardX() {
        // Speed 60 moves 1 per frame, so 12 frames hit the 0.4 and 1.61 limits.
        plane.movementSpeed = 60;
        Assert.Equal(new Vector3 { x = 0.4f, y = 1.61f }, Frames(12, 0, RightArrow, UpArrow));
        Assert.InRange(plane.transform.rotation.z, 0.15f, 0.35f);
        Assert.Equal(new Vector3 { x = -0.4f, y = 1.462245f }, Frames(48, 0, LeftArrow, DownArrow));
        Assert.InRange(plane.transform.rotation.z, -0.42f, -0.38f);
    }
}
