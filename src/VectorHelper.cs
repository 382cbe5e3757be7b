/*
 * Converts point arrays between 3D and 2D form, dropping one trailing point or adding one.
 */
using UnityEngine;

public static class VectorHelper  {

	public static Vector2[] TurnInto2DVectorArray(Vector3[] points)
	{
		Vector2[] vecs = new Vector2[points.Length - 1]; //Ignore last point because of EdgeCollider2D!
		for(int i = 0; i < vecs.Length; ++i)
		{
			vecs[i] = points[i];
		}	
		return vecs;
	}

	public static Vector3[] TurnInto3DVetorArray( Vector2[] points, float zValue, bool closePath)
	{
		// One extra slot is always added. It stays the zero vector unless closePath is set and the
		// input has points; for example, three points with closePath give four, and the last
		// equals the first.
		Vector3[] points3D = new Vector3[points.Length + 1];
        for(int i = 0; i < points.Length; ++i)
        {
            points3D[i]= new Vector3(points[i].x, points[i].y, zValue);
        }

        if(closePath && points.Length > 0)
        {
            points3D[points3D.Length - 1] = new Vector3(points[0].x, points[0].y, zValue);
        }

        return points3D;
	}
}
