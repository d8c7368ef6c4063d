/*
 * Builds the world-space rectangle that an orthographic camera shows and, as a side effect, writes
 * edge positions derived from it into static fields of MainScript.
 */
using UnityEngine;
public static class CameraExtensions {
 
	public static Bounds OrthographicBounds (this Camera camera) {
		// Uses the screen's aspect rather than camera.aspect. For example, with 1920x1080 and
		// orthographicSize 5 the height is 10 and the width is 17.78, so extents.x is 8.89.
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		Bounds bounds = new Bounds (
			camera.transform.position,
			new Vector3 (cameraHeight * screenAspect, cameraHeight, 0));
		// Continuing that example, red sits at 8.59 and blue at -8.59, which is 0.3 inside each
		// side edge.
		MainScript.redKaleXPos = bounds.extents.x - 0.3f;
		MainScript.blueKaleXPos = (bounds.extents.x - 0.3f)*-1;

		MainScript.saverTopPos = bounds.extents.y+8;
		return bounds;
	}
	
}
