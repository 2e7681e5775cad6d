/*
 * Reports whether a renderer's axis-aligned bounds touch the camera's view frustum. Occlusion is
 * not considered, and neither is the exact mesh shape.
 */
using UnityEngine;

public static class RendererExtensions
{
	public static bool IsVisibleFrom(this Renderer renderer, Camera camera)
	{
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
}//end renderer class
