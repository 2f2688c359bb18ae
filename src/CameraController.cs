using Assets.Scripts.QDD;
using UnityEngine;

/// <summary>
/// Sits on the camera: jumps to the positions that the view set and, while active, moves with the
/// movement keys until Escape. Singleton set in Awake.
/// </summary>
public class CameraController : MonoBehaviour
{
    [SerializeField]
    private float speed = 10f;

    private bool active;

    private static CameraController instance;

    public static CameraController getInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (!active)
        {
            return;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            toggleActive();
            return;
        }
        transform.position = transform.position + new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * speed * Time.deltaTime;
    }

    public void jump(CameraJumpPosition position)
    {
        transform.position = JumpPositionHandler.getInstance().getJumpPosition(position);
    }

    public bool isActive()
    {
        return active;
    }

    public void toggleActive()
    {
        active = !active;
    }
}
