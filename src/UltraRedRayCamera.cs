/*
 * Passes each rendered camera frame through the assigned material before it reaches the
 * destination.
 */
using UnityEngine;

public class UltraRedRayCamera : MonoBehaviour {
    public Material mat;

    void Start() {
    }

    void Update() {
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination) {
        Graphics.Blit(source, destination, mat);
    }
}
