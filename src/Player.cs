/*
 * Moves the player with A and D, and jumps with Space when a ground circle overlaps the ground
 * layer. The camera follows horizontally at walking speed and vertically by snapping.
 */
using UnityEngine;

class Player : MonoBehaviour
{
    [SerializeField] private GameObject player;
    [SerializeField] public GameObject Camera;
    [SerializeField] public AudioSource knopka;
    [SerializeField] private float speed;
    [SerializeField] private float cameraXmax;
    [SerializeField] private float cameraYmax;
    [SerializeField] private float jump;
    [SerializeField] public AudioSource JumpAu;
    [SerializeField] private Transform groundCheck;
    [SerializeField] private LayerMask whatIsGround;
    [SerializeField] private float radiusGrCh;
    [SerializeField] private bool isGround;

    public void Update()
    {
        DvigX();

        CameraDvigX();

        Jump();

        CameraDvigY();
    }

    public void Start()
    {
        knopka.Play();
    }

    void DvigX()
    {
        if (Input.GetKey(KeyCode.A))
        {
            // Both keys held cancel out, since each adds its own step.
            player.transform.localPosition -= new Vector3(speed * Time.deltaTime, 0, 0);
        }
        if (Input.GetKey(KeyCode.D))
        {
            player.transform.localPosition += new Vector3(speed * Time.deltaTime, 0, 0);
        }
    }

    void CameraDvigX()
    {
        float Cam_x = player.transform.localPosition.x - Camera.transform.localPosition.x;

        // Inside x -1 to 28 the camera follows both ways. Past an edge it only moves back toward
        // the range, once the player is more than cameraXmax away.
        if (Camera.transform.localPosition.x >= -1.0f && Camera.transform.localPosition.x <= 28.0f)
        {
            if (Cam_x > cameraXmax) CameraDvigXPlus();
            else if (Cam_x < -1.0f * cameraXmax) CameraDvigXMinus();
        }
        else if (Camera.transform.localPosition.x < -1.0f)
        {
            if (Cam_x > cameraXmax) CameraDvigXPlus();
        }
        else
        {
            if (Cam_x < -1.0f * cameraXmax) CameraDvigXMinus();
        }
    }

    void CameraDvigXPlus()
    {
        Camera.transform.localPosition += new Vector3(speed * Time.deltaTime, 0, 0);
    }

    void CameraDvigXMinus()
    {
        Camera.transform.localPosition -= new Vector3(speed * Time.deltaTime, 0, 0);
    }

    void Jump()
    {
        // OverlapCircle returns a collider or null, which converts to true only when ground is
        // under groundCheck.
        isGround = Physics2D.OverlapCircle(groundCheck.position, radiusGrCh, whatIsGround);
        if (Input.GetKeyDown(KeyCode.Space) && isGround == true)
        {
            JumpAu.Play();
            player.GetComponent<Rigidbody2D>().AddForce(Vector2.up * jump);
        }
    }

    void CameraDvigY()
    {
        float Cam_y = player.transform.localPosition.y - Camera.transform.localPosition.y;
        float Cam_x = Camera.transform.localPosition.x;

        // With cameraYmax 4 and camera y 0, a player at y 2 is past 1.5, so the camera snaps to y
        // 1.4. A player 2.5 or more below puts the camera 2.5 above them. z stays -10.
        if (Cam_y > cameraYmax - 2.5f) Camera.transform.localPosition = new Vector3(Cam_x, player.transform.localPosition.y - 0.6f, -10);
        else if (Cam_y <= -2.5f) Camera.transform.localPosition = new Vector3(Cam_x, player.transform.localPosition.y + 2.5f, -10);
    }
}
