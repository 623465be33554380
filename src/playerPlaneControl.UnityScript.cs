/*
 * Each frame, moves the player's craft from keyboard, tilt or mouse input, keeps it inside a fixed
 * horizontal and vertical band, and tilts it toward its x position with slight jitter. Its
 * transform is published through a static field, and Start resets the shared static seekerTime and
 * forces landscape orientation.
 */
using UnityEngine;

[System.Serializable]
public class playerPlaneControl : MonoBehaviour
{
    public float movement;

    public float movementUp;

    public GameObject bullet;

    public GameObject seeker;

    public int bulletWaitTime;

    private int bulletTime;

    public int seekerWaitTime;

    [System.NonSerialized]
    public static int seekerTime;

    public bool isMouse;

    public bool isMobile;

    public AudioSource shootaudio;

    public Transform leftGunPos;

    public Transform rightGunPos;

    public GUITexture missile;

    public GUITexture machine;

    [System.NonSerialized]
    public static Transform playerTransform;

    private float smoothVelocity;

    public float movementSpeed;

    /// <summary>
    /// Inspector defaults; values serialized on the component replace them.
    /// </summary>
    public playerPlaneControl() {
        bulletWaitTime = 10;
        seekerWaitTime = 50;
        movementSpeed = 0.01f;
    }

    public virtual void Start() {
        playerPlaneControl.seekerTime = 0;
        Screen.orientation = ScreenOrientation.Landscape;
    }

    public virtual void Update() {
        // Refreshed every frame so static readers always get this instance's current transform.
        playerPlaneControl.playerTransform = transform;
        // Tilt past 0.1 in either direction counts like a key press; smaller tilt is ignored.
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.acceleration.y > 0.1f)
        {
            movement -= movementSpeed * Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || Input.acceleration.y < -0.1f)
        {
            movement += movementSpeed * Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            movementUp += movementSpeed * Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            movementUp -= movementSpeed * Time.deltaTime;
        }
        // Mobile mode always disables mouse steering, whatever the inspector says.
        if (isMobile)
        {
            isMouse = false;
        }
        if (isMouse)
        {
            // Replaces the keyboard result: a cursor at three quarters of the screen width gives
            // 0.75 - 0.5 = 0.25.
            movement = Input.mousePosition.x / Screen.width - 0.5f;
        }
        // The mouse range of -0.5 to 0.5 is cut to -0.4 to 0.4.
        movement = Mathf.Clamp(movement, -0.4f, 0.4f);
        movementUp = Mathf.Clamp(movementUp, 1.462245f, 1.61f);
        // transform.position returns a copy, so each change is written back whole.
        Vector3 position = transform.position;
        position.x = movement;
        transform.position = position;
        position = transform.position;
        position.y = movementUp;
        transform.position = position;
        // Eases toward the x position plus random jitter of up to 0.015, over about 0.2 seconds.
        float angle = Mathf.SmoothDampAngle(transform.rotation.z, movement + Random.Range(-0.015f, 0.015f), ref smoothVelocity, 0.2f);
        Quaternion rotation = transform.rotation;
        rotation.z = angle;
        transform.rotation = rotation;
    }

    public virtual void Main() {
    }
}
