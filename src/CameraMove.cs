using UnityEngine;

public class CameraMove : MonoBehaviour
{
    public GameObject pla;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The target is looked up every frame so a fighter spawned later is still found; this
        // throws if no object tagged "pla" exists.
        pla = GameObject.FindGameObjectWithTag("pla");
        // A step of 30 units per frame effectively snaps x to the player at once, and y and z
        // never change.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pla.transform.position.x, transform.position.y, transform.position.z), 30);
        // Clamps the camera x to [-6, 6] so it stays inside the stage.
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -6, 6), transform.position.y, transform.position.z);
    }
}
