/*
 * Keeps the active created level's infinite grid extended as this camera moves. Update resizes the
 * grid whenever the camera has moved at least _buffer horizontally since the last resize, and
 * UpdateInfiniteGrid sets the grid's extent directly from the current view.
 */
using UnityEngine;
using GridFramework.Renderers.Rectangular;

[RequireComponent(typeof(Camera))]
public class InfiniteGridCamera : MonoBehaviour
{
    [SerializeField]
    public Parallelepiped _renderer;
    public float _buffer = 10.0f;
    public float _cameraSpeed = 5.0f;
    public float _speedBoost = 2.0f;
    public string _boostButton = "left shift";

    private Vector3 _lastPosition;
    private Camera _cam;

    // Use this for initialization
    void Start()
    {
        _lastPosition = this.transform.position;
        _cam = this.GetComponent<Camera>();
    }

    public void UpdateInfiniteGrid()
    {
        // Half the visible width plus 1.1 buffers, so an aspect of 1.6, a size of 5 and a buffer
        // of 10 give 8 + 11 = 19.
        float width = _cam.aspect * _cam.orthographicSize + 1.1f * _buffer;
        float right = this.transform.position.x;

        ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().ResizeInfiniteGrid(right + width);
    }
	
    // Update is called once per frame
    void Update()
    {
        // Abs makes leftward moves trigger a resize too, which shrinks the target by the negative
        // delta.
        bool buffered = (Mathf.Abs(this.transform.position.x - _lastPosition.x) >= _buffer);
        if (buffered)
        {
            ResizeGrid();
        }
    }

    void ResizeGrid()
    {
        Vector3 extraGrid = Vector3.zero;
        //calculate the amount of width we need to move
        extraGrid.x += this.transform.position.x - _lastPosition.x;

    Debug.Log(extraGrid.x);

        ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().ResizeInfiniteGrid(_renderer.To.x + extraGrid.x);
        // Resetting the reference position restarts the buffer distance from here.
        _lastPosition = this.transform.position;
    }
}
