using UnityEngine;

public class Enemy : MonoBehaviour
{
    [Header("Enemy")]
    public bool isEnemy;        // Quái vật or đồng bọn
    // Tốc độ di chuyển
    public float Speed;
    public float h;         //Đổi hướng viên đạn
    private bool isDead;        // Kiểm tra đã bị trúng đạn
    // Kiểm tra khi bị trúng đạn thì bay sang trái hay phải
    private bool right;        
    private bool left;

    public GameObject Effect1;      //quái vật chết
    public GameObject Effect2;      //đồng bọn chết
    public GameObject Grave;        //Mộ

    void Start()
    {
        isDead = false;
        left = false;
        right = false;
        h = 0;
        
    }
    // Sẽ di chuyển nếu game không bị over 
    void Update()
    {
        // A hit target keeps flying even while the game is paused or over; a live one stops.
        if (!GameManager._instance.isOver && !isDead && !GameManager._instance.isPause)
        {
            Move();
        }
        else if (isDead) MoveHorizontal();
    }
    //Di chuyển xuống
    void Move()
    {
        // Speed is in units per second; scaling by deltaTime keeps the fall rate independent of
        // frame rate.
        transform.Translate(Vector3.down * Speed * Time.deltaTime);
    }
    // Di chuyển sang trái hoặc sang phải
    void MoveHorizontal()
    {
        // Drifts sideways at 10 units per second while still falling at Speed.
        if (left)
        {
            transform.Translate(Vector3.left * 10 * Time.deltaTime);
            transform.Translate(Vector3.down * Speed * Time.deltaTime);
        }
        else 
        {
            transform.Translate(Vector3.right * 10 * Time.deltaTime);
            transform.Translate(Vector3.down * Speed * Time.deltaTime);
        }
        
    }
    // Khi đạn trúng đối tượng và bị phá hủy
    // Tạo hiệu ứng
    public void Destroy()
    {
    
        // The 0.2 offset places the effect slightly above the target's position.
        if (isEnemy) Instantiate(Effect1, transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
        else 
        {
            Instantiate(Grave, transform.position, Quaternion.identity);
            Instantiate(Effect2, transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
        }   
       
        Destroy(gameObject);
    }
    // Cho đạn bắn ra và lách sang trái hoặc sang phải
    // nếu bị trúng đạn
    public void DisAppear(int index)
    {
        isDead = true;
        // Index 0 sends the target left; any other value sends it right.
        if (index == 0) left = true;
        else right = true;
        // The object stays for 0.5 seconds so its sideways flight is visible before removal.
        Destroy(gameObject, 0.5f);
        
    }
}
