/*
 * Turns the attached camera to look along the line from shooter2 toward shooter1, once both
 * transforms are assigned.
 */
using UnityEngine;

public class MultipleTargetCamera : MonoBehaviour
{
    public static MultipleTargetCamera Instance;
    public Transform shooter1;
    public Transform shooter2;
    private Camera cam;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        cam = GetComponent<Camera>();
    }
    
    void LateUpdate()
    {
        if (shooter1 == null || shooter2 == null)
            return;

        // Giving both points the same height keeps the view direction level.
        Vector3 s1 = new Vector3(shooter1.position.x, 0.5f, shooter1.position.z);
        Vector3 s2 = new Vector3(shooter2.position.x, 0.5f, shooter2.position.z);

        Vector3 lookDirection = (s1 - s2).normalized;

        cam.transform.forward = lookDirection;

    }
}
