using UnityEngine;

public class RotateUVs : MonoBehaviour
{
    public float rotateSpeed = 10;
    public Vector2 pivot = new Vector2(0.5f, 0.5f);

    Matrix4x4 t;
    Matrix4x4 tInv;
    Matrix4x4 r;
    Quaternion rotation;

    protected void Update()
    {

        // create matrix to translate uvs to pivot origin
        t = Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one);

        // create matrix to rotate the uvs
        rotation = Quaternion.Euler(0, 0, Time.time * rotateSpeed);
        r = Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one);

        // create matrix to translate uvs back to real pos
        tInv = Matrix4x4.TRS(pivot, Quaternion.identity, Vector3.one);

        // Applied right to left: move pivot to origin, rotate, move back, so UVs spin around the
        // pivot.
        renderer.material.SetMatrix("_TranslateRotate", tInv * r * t);
    }
}
